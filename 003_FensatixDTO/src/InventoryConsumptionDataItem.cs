/*
 * Holds one row of a consumption report: an item's name, unit of sale, quantity, average price and
 * total.
 */
using Fensatix.Core.DTO.InventoryManagement;

namespace Fensatix.DTO;
public class InventoryConsumptionDataItem
{
    public string Name { get; set; } = string.Empty;
    public string UnitOfSale { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    public decimal AveragePrice { get; set; }
    public decimal Total { get; set; }
}
