using Fensatix.Core.DTO.InventoryManagement;

namespace Fensatix.DTO.InventoryManagement
{
    /// <summary>
    /// A batch of a product held at a location, with its prices, quantity and shelf.
    /// </summary>
    public class InventoryDTO : SaleableDTO, ISaleable
    {
        public int ProductId { get; set; }
        public int LocationId { get; set; }
        public string LocationName { get; set; } = string.Empty;
        public string Barcode { get; set; } = string.Empty;
        public string BatchNo { get; set; } = string.Empty;
        public DateTime ManufacturingDate { get; set; }
        public DateTime ExpiryDate { get; set; }
        public DateTime LastUsed { get; set; }
        public decimal UnitCost { get; set; }
        public decimal MarkUp { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal WholesalePrice { get; set; }
        public decimal QuantityOnHand { get; set; }
        public string UnitOfSale { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string Group { get; set; } = string.Empty;
        public string Shelf { get; set; } = string.Empty;
        public int UsageIndex { get; set; }
        public decimal OpeningBalance { get; set; }

        public bool Vatable { get; set; }

        /// <summary>
        /// A fraction of the price, e.g. 0.075.
        /// </summary>
        public decimal VatRate { get; set; }

        public decimal VatPerUnit => Vatable ? UnitPrice * VatRate : decimal.Zero;

        public decimal VatInclusiveUnitPrice => UnitPrice + VatPerUnit;

        public bool RaiseQuantityOnHand(decimal quantityToAdd)
        {
            QuantityOnHand += quantityToAdd;
            return true;
        }

        /// <summary>
        /// Refuses to take out more than is on hand, leaving QuantityOnHand as it was.
        /// </summary>
        public bool CutQuantityOnHand(decimal quantityToRemove)
        {
            if (quantityToRemove > QuantityOnHand)
                return false;

            QuantityOnHand -= quantityToRemove;
            return true;
        }

        /// <summary>
        /// The format and provider are ignored; the result is always the plain name.
        /// </summary>
        public string ToString(string? format, IFormatProvider? formatProvider) => ToString();
    }
}
