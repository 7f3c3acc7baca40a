namespace Fensatix.Core.DTO.InventoryManagement
{
    using Base;

    /// <summary>
    /// A commodity or discrete hospital stock. Theses may include all unit items. However,
    /// equipment are not products.
    /// </summary>
    public interface IProduct : IBusinessObject, INamedBusinessObject, IInactivate
    {
        /// <summary>
        /// Gets or sets the order level for this item.
        /// </summary>
        int OrderLevel { get; set; }

        /// <summary>
        /// Gets or sets the optimum quantity. This quantity must be greater
        /// than <see cref="OrderLevel"/>. Take
        /// for example of paracetamol tablets, the optimum quantity may
        /// be 1000 and the order level is say 450 indicating that once that
        /// level is reached, we should reorder to keep in stock.
        /// </summary>
        int OptimumQuantity { get; set; }

        /// <summary>
        /// An item is said to be at emergency order level when its current quantity
        /// falls below or at this number.
        /// </summary>
        int EmergencyOrderLevel { get; set; }

        /// <summary>
        /// The group to which the current product belongs. This must refer to
        /// a ISaleableGroup.ID rather than to ISaleableGroup object.
        /// </summary>
        string Group { get; set; }

        /// <summary>
        /// Gets the opening balance of the current product.
        /// </summary>
        decimal OpeningBalance { get; }

        /// <summary>
        /// The default markup percentage for this product. The value must be taken from the
        /// individual sales group.
        /// </summary>
        decimal DefaultMarkUpPercent { get; set; }

        /// <summary>
        /// The stock item's barcode, also exposed on ISaleable.
        /// </summary>
        string Barcode { get; set; }

        /// <summary>
        /// Returns a copy whose member objects are shared with the original.
        /// </summary>
        IProduct ShallowCopy();
    }
}
