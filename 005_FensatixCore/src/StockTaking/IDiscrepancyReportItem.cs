namespace Fensatix.Core.StockTaking
{
    /// <summary>
    /// How the counted stock of one item differs from the stock on record.
    /// </summary>
    public interface IDiscrepancyReportItem
    {
        Inventory InventoryItem { get; set; }

        /// <summary>
        /// The quantity actually counted.
        /// </summary>
        decimal ActualStockBalance { get; set; }

        decimal DifferenceInQuantity { get; set; }
        decimal DifferenceInTotalCost { get; set; }
        decimal DifferenceInTotalPrice { get; set; }
    }
}
