namespace Fensatix.Core.StockTaking
{
    /// <summary>
    /// The differences a stock take found between counted and recorded stock. The net
    /// differences are the sums over its lines.
    /// </summary>
    public class StockDiscrepancyReport
    {
        public StockDiscrepancyReport(StockTakeDocument stockTake, List<IDiscrepancyReportItem> reportItems)
        {
            StockTake = stockTake;
            ReportItems = reportItems;
            StockDate = stockTake.StockDate;
            ReportDate = DateTime.Now;
        }

        public int ID { get; set; }

        public StockTakeDocument StockTake { get; set; }

        public DateTime StockDate { get; set; }

        public DateTime ReportDate { get; set; }

        /// <summary>
        /// The name of the person who supervised the stock take.
        /// </summary>
        public string StockSupervisor { get; set; } = "";

        public List<IDiscrepancyReportItem> ReportItems { get; set; }

        public decimal NetDifferenceCost => ReportItems.Sum(x => x.DifferenceInTotalCost);

        public decimal NetDifferenceSale => ReportItems.Sum(x => x.DifferenceInTotalPrice);
    }
}
