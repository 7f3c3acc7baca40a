using Fensatix.Core.DTO.Base;

namespace Fensatix.Core
{
    /// <summary>
    /// A stock of one product at one location, e.g. one batch on one shelf. Name, barcode, group
    /// and VAT come from the product, so a change to the product shows in all its stock.
    /// </summary>
    public class Inventory : SaleableItem
    {
        private string? shelf;

        public Product Product { get; set; }
        public string BatchNo { get; set; } = "";
        public DateTime ManufacturingDate { get; set; }

        /// <summary>
        /// The mark-up on UnitCost that gave the UnitPrice.
        /// </summary>
        public decimal MarkUp { get; set; }
        public decimal OpeningBalance { get; set; }

        public string? Shelf { get => shelf; set => SetProperty(value, ref shelf); }

        public override string Name { get => Product.Name; }
        public override string Barcode { get => Product.Barcode; }
        public override string Group { get => Product.Group; }
        public override bool Vatable { get => Product.Vatable; }
        public override decimal VatRate { get => Product.VatRate; }

        /// <summary>
        /// What the stock on hand cost: QuantityOnHand times UnitCost.
        /// </summary>
        public decimal TotalValueAtCost => QuantityOnHand * UnitCost;

        /// <summary>
        /// What the stock on hand sells for before VAT: QuantityOnHand times UnitPrice.
        /// </summary>
        public decimal TotalValueAtSale => QuantityOnHand * UnitPrice;

        public Inventory(Product product, int createdBy, IBusinessLocation location, string? shelf)
        {
            Product = product;
            AssociatedUser = createdBy;
            Location = location;
            this.shelf = shelf;
        }

        public void SetAssociatedUser(int userId)
        {
            AssociatedUser = userId;
        }
    }
}
