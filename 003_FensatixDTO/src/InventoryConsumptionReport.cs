/*
 * Collects summary figures for a consumption report over a period, together with its per-item
 * rows; string fields default to empty and ReportItems to an empty collection.
 */
using Fensatix.Core.DTO.InventoryManagement;

namespace Fensatix.DTO;
public class InventoryConsumptionReport
{
    public TimeSpan ReportPeriod { get; set; }
    public int TotalNumberOfItems { get; set; }
    public decimal TotalConsumptionValue { get; set; }

    public decimal ProfitIfAny { get; set; }
    public decimal LossIfAny { get; set; }
    public string BestPerformingItem { get; set; } = string.Empty;
    public string LeastPerformingItem { get; set; } = string.Empty;
    public decimal AverageMarkupIfAny { get; set; }

    /// <summary>
    /// Starts as an empty collection, so callers can enumerate it without a null check.
    /// </summary>
    public IEnumerable<InventoryConsumptionDataItem> ReportItems{get;set;}=[];
}
