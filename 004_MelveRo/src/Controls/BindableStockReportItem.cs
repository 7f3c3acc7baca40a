/*
 * Flattens one stock discrepancy report entry into plain settable properties, reading each value
 * once when the object is built.
 */
using Fensatix.Core.StockTaking;

namespace MelveRo.Controls;

public class BindableStockReportItem
{
    public string Name { get; set; }
    public decimal Expected { get; set; }
    public decimal Actual { get; set; }
    public decimal Discrepancy { get; set; }
    public decimal ValueAtCost { get; set; }
    public decimal ValueAtPrice { get; set; }
    
    /// <summary>
    /// A null itm, or one without an InventoryItem, throws NullReferenceException here.
    /// </summary>
    public BindableStockReportItem(IDiscrepancyReportItem itm)
    {
        Name = itm.InventoryItem.Name;
        // Expected is the recorded quantity on hand, while Actual is the counted balance.
        Expected = itm.InventoryItem.QuantityOnHand;
        Actual = itm.ActualStockBalance;
        Discrepancy = itm.DifferenceInQuantity;
        ValueAtCost = itm.DifferenceInTotalCost;
        ValueAtPrice = itm.DifferenceInTotalPrice;
    }
}
