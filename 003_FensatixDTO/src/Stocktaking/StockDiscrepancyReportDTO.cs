namespace Fensatix.DTO.Stocktaking;

/// <summary>
/// Compares a stock take with the recorded balances, item by item.
/// </summary>
public class StockDiscrepancyReportDTO
{
    public int ID { get; set; }
    public StockTakeDocumentDTO? StockTake { get; set; }
    public DateTime StockDate { get; set; }
    public DateTime ReportDate { get; set; }
    public string StockSupervisor { get; set; } = string.Empty;
    public List<DiscrepancyReportItemDto> ReportItems { get; set; } = [];
}
