namespace Fensatix.DTO.Stocktaking;

/// <summary>
/// The quantity of one inventory item counted in a stock take, and who counted it.
/// </summary>
public class StockItemDto
{
    public int InventoryItemId { get; set; }
    public decimal Quantity { get; set; }
    public int CountedById { get; set; }
    public DateTime ExpiryDate { get; set; }
}
