namespace Fensatix.Core.StockTaking
{
    /// <summary>
    /// One counted line of a stock take: which item, how many were counted, by whom, and the
    /// expiry date found on it.
    /// </summary>
    public interface IStockItem
    {
        Inventory InventoryItem { get; set; }
        decimal Quantity { get; set; }
        ApplicationUser CountedBy { get; set; }
        DateTime ExpiryDate { get; set; }
    }
}
