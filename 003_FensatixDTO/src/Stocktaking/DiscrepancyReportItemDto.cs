namespace Fensatix.DTO.Stocktaking;

/// <summary>
/// How far one item's counted stock differs from its recorded balance, in quantity, cost and
/// selling value.
/// </summary>
public class DiscrepancyReportItemDto
{
    public int InventoryItemId { get; set; }
    public decimal ActualStockBalance { get; set; }
    public decimal DifferenceInQuantity { get; set; }
    public decimal DifferenceInTotalCost { get; set; }
    public decimal DifferenceInTotalPrice { get; set; }
}
