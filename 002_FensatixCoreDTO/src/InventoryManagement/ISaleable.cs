namespace Fensatix.Core.DTO.InventoryManagement
{
    using System;
    using Base;
    using static Base.UnitsOfSale;

    /// <summary>
    /// A commodity or discrete item to one or more transactions. There are
    /// more derived types from this abstraction.
    /// </summary>
    public interface ISaleable : IBusinessObject, INamedBusinessObject, IFormattable
    {
        /// <summary>
        /// Gets or sets the barcode of the current product.
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// Gets or sets the price of this inventory. Sure, remember
        /// <see cref="INamedBusinessObject.Name"/> and what it means.
        /// Conceptually, price means Sales or Retail price
        /// </summary>
        public decimal UnitPrice { get; set; }

        /// <summary>
        /// Gets or sets the cost price at which the current item was bought from
        /// the last, possibly, supplier.
        /// </summary>
        public decimal UnitCost { get; set; }

        /// <summary>
        /// Gets the whole sale price associated with the current
        /// item.
        /// </summary>
        public decimal WholesalePrice { get; }

        /// <summary>
        /// Gets or sets the name of the unit of sale this inventory
        /// will be sold by.
        /// </summary>
        public string UnitOfSale { get; set; }

        /// <summary>
        /// Gets or sets the quantity of this product available.
        /// </summary>
        public decimal QuantityOnHand { get; set; }

        /// <summary>
        /// Gets or sets the date of the expiry of this inventory.
        /// </summary>
        public DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Gets or sets the group to which the current product belongs. 
        /// </summary>
        public string Group { get; set; }

        /// <summary>
        /// Gets or sets a description of the current inventory item.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets the usage index of teheUnitOfSale
        /// </summary>
        public int UsageIndex { get; }

        /// <summary>
        /// Gets the VAT charged on one unit at the UnitPrice.
        /// </summary>
        public decimal VatPerUnit { get; }

        /// <summary>
        /// Gets the UnitPrice with its VAT added.
        /// </summary>
        public decimal VatInclusiveUnitPrice { get; }

        /// <summary>
        /// Raises QuantityOnHand by quantityToAdd.
        /// </summary>
        /// <param name="quantityToAdd">The number by which to raise QuantityOnHand</param>
        /// <returns>true if success</returns>
        public bool RaiseQuantityOnHand(decimal quantityToAdd);

        /// <summary>
        /// Decreases QuantityOnHand by quantityToRemove.
        /// </summary>
        /// <param name="quantityToRemove">The number by which to decrease the QuantityOnHand.</param>
        /// <returns>true if success</returns>
        public bool CutQuantityOnHand(decimal quantityToRemove);
    }
}
