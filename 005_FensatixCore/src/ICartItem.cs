using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.InventoryManagement;

namespace Fensatix.Core
{
    /// <summary>
    /// One line of a transaction's cart: an item, how many of it, the prices it carries and the
    /// discount given on it.
    /// </summary>
    public interface ICartItem
    {
        ISaleable Item { get; set; }
        decimal Quantity { get; set; }
        decimal UnitPrice { get; set; }
        decimal UnitCost { get; set; }
        DiscountType DiscountType { get; set; }

        /// <summary>
        /// A sum of money when DiscountType is Amount, or a percentage of the line's price when it
        /// is Percent.
        /// </summary>
        double DiscountAmount { get; set; }

        /// <summary>
        /// Quantity at the unit price, less the discount.
        /// </summary>
        decimal LineTotal { get; }

        /// <summary>
        /// Quantity at the unit cost.
        /// </summary>
        decimal TotalCost { get; }

        decimal VatAmount { get; }

        /// <summary>
        /// The VAT rate of the line as a fraction, e.g. 0.075 for 7.5%.
        /// </summary>
        decimal VatRate { get; }
    }
}
