namespace Fensatix.DTO.Stocktaking;

/// <summary>
/// A stock count as of StockDate: the counted items, their total values and the users who took
/// part.
/// </summary>
public class StockTakeDocumentDTO
{
    public int ID { get; set; }
    public DateTime StockDate { get; set; }
    public DateTime DocumentDate { get; set; }
    public decimal TotalValueAtCost { get; set; }
    public decimal TotalValueAtSale { get; set; }
    public int CreatedBy { get; set; }
    public List<StockItemDto> Items { get; set; } = [];
    public List<int> ParticipantIds { get; set; } = [];
}
