using Fensatix.Core.DTO.Base;
using Fensatix.DTO.InventoryManagement;

namespace Fensatix.DTO.Base;

/// <summary>
/// One line of a transaction: the item (by type name and ID), the quantity, the prices and the
/// line discount. The totals are worked out from these.
/// </summary>
public class CartItemDTO
{
    public SaleableDTO Item { get; set; } = new();
    public decimal Quantity { get; set; }
    public decimal UnitPrice { get; set; }
    public decimal UnitCost { get; set; }
    public DiscountType DiscountType { get; set; }

    /// <summary>
    /// An amount off the line, or a percentage of the line's selling value, by DiscountType.
    /// </summary>
    public double DiscountAmount { get; set; }

    public decimal VatAmount { get; set; }
    public decimal VatRate { get; set; }

    /// <summary>
    /// The line discount in money. Example: 4 at 25 with 10 percent off gives 10.
    /// </summary>
    public decimal TotalDiscount => DiscountType == DiscountType.Percent
        ? Quantity * UnitPrice * (decimal)DiscountAmount / 100
        : (decimal)DiscountAmount;

    /// <summary>
    /// The selling value of the line less its discount.
    /// </summary>
    public decimal LineTotal => Quantity * UnitPrice - TotalDiscount;

    /// <summary>
    /// The cost of the line's quantity.
    /// </summary>
    public decimal TotalCost => Quantity * UnitCost;
}
