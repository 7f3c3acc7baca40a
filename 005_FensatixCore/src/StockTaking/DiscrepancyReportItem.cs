/*
 * Holds one item's discrepancy figures as plain settable values. Nothing here derives the
 * differences from ActualStockBalance or from the item's cost and price, so they stay whatever the
 * constructor or a later setter gave.
 */
namespace Fensatix.Core.StockTaking
{
    /// <summary>
    /// One item's line of a stock discrepancy report.
    /// </summary>
    public class DiscrepancyReportItem : IDiscrepancyReportItem
    {
        /// <summary>
        /// Each argument is stored exactly as passed, with no validation or recomputation.
        /// </summary>
        public DiscrepancyReportItem(Inventory inventoryItem, decimal actualStockBalance, decimal differenceInQuantity,
            decimal differenceInTotalCost, decimal differenceInTotalPrice)
        {
            InventoryItem = inventoryItem;
            ActualStockBalance = actualStockBalance;
            DifferenceInQuantity = differenceInQuantity;
            DifferenceInTotalCost = differenceInTotalCost;
            DifferenceInTotalPrice = differenceInTotalPrice;
        }

        public Inventory InventoryItem { get; set; }
        public decimal ActualStockBalance { get; set; }
        public decimal DifferenceInQuantity { get; set; }
        public decimal DifferenceInTotalCost { get; set; }
        public decimal DifferenceInTotalPrice { get; set; }
    }
}
