using System;

namespace MelveRo.Controls;

///
/// Simple item wrapper for displaying <see cref="BindingSource"/> items'
/// display names and their assigned values at the same time.
/// 
public class BindableStockItem
{

	 ///  
	///  Gets/sets the display name for the item.
	///  
 public string Name{get;set;}
	 ///  
	///  Gets/sets the expiry associated with the item.
	///  
	 public DateTime Expiry { get; set; }

	 ///  
	///  Gets/sets the quantity associated with the item.
	///  
	 public decimal Quantity { get; set; }

	 ///  
	///  Gets/sets the value associated with the item.
	///  
	 public decimal Value { get; set; }

	 ///  
	///  Initializes a new instance of the
	///  <see cref="BindableStockItem"/> class.
	///  
public BindableStockItem(Fensatix.Core.StockTaking.StockItem itm) 
	{
        // Copies the stock item's values once, so later changes to it do not show here. Value
        // takes the item's TotalPrice.
        Name = itm.InventoryItem.Name;
        Expiry=itm.ExpiryDate;
        Quantity = itm.Quantity;
        Value = itm.TotalPrice;
	 }
}
