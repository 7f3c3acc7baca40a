using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.InventoryManagement;

namespace Fensatix.Core
{
    /// <summary>
    /// Something sold that is not stocked, such as a consultation. Its quantity is not counted
    /// down, and its wholesale price is always its unit price.
    /// </summary>
    public class Service : SaleableItem, IService
    {
        public override decimal WholesalePrice { get => UnitPrice; }

        /// <summary>
        /// A new service starts with a quantity of one, which selling never uses up.
        /// </summary>
        public Service(string name, int createdBy, IBusinessLocation location, decimal unitPrice, string unitOfSale, string group)
        {
            Name = name;
            AssociatedUser = createdBy;
            Location = location;
            UnitPrice = unitPrice;
            UnitOfSale = unitOfSale;
            Group = group;
            QuantityOnHand = decimal.One;
        }

        /// <summary>
        /// A service holds no stock, so the quantity stays as it is; only a negative quantity is
        /// refused.
        /// </summary>
        public override bool RaiseQuantityOnHand(decimal quantityToAdd) => quantityToAdd >= 0;

        public override bool CutQuantityOnHand(decimal quantityToRemove) => quantityToRemove >= 0;
    }
}
