/*
 * Detached saleable services with price, cost, location, group and VAT settings. The VAT figures
 * are derived on every read from UnitPrice, Vatable and VatRate, so changing any of the three
 * changes them at once. Both constructors set Type to the runtime type's full name. The stock
 * methods are present but leave QuantityOnHand as it is. Equality, the operators and hashing
 * compare ID only.
 */
using System;
using Fensatix.Core.DTO.InventoryManagement;
using Fensatix.Core.DTO.Base;

namespace Fensatix.DTO.InventoryManagement
{
    /// <summary>
    /// A class which is a detatched copy for the Service class
    /// </summary>
    public class ServiceDTO : SaleableDTO, IEquatable<ServiceDTO>, IService
    {

        /// <summary>
        /// Services expose a single price: the wholesale price always reads UnitPrice.
        /// </summary>
        public decimal WholesalePrice => UnitPrice;

        public int UsageIndex { get; set; }

        public DateTime LastUsed { get; set; }

        public int LocationId { get; set; }

        public decimal UnitPrice { get; set; }


        public decimal UnitCost { get; set; }


        public decimal QuantityOnHand { get; set; }


        public string? Description { get; set; }


        public string UnitOfSale { get; set; } = "Pieces";


        public string? Barcode { get; set; }

        /// <summary>
        /// Evaluated per instance at construction, so a service built in year Y expires on 31
        /// December of Y+3.
        /// </summary>
        public DateTime ExpiryDate { get; set; } = new DateTime(DateTime.Now.Year + 3, 12, 31);


        public string? Group { get; set; }


        public bool Vatable { get; set; }


        public decimal VatRate { get; set; }

        /// <summary>
        /// VatRate is a fraction, so 0.075 on a price of 1000 gives 75; a service that is not
        /// vatable carries none.
        /// </summary>
        public decimal VatPerUnit => Vatable ? UnitPrice * VatRate : decimal.Zero;

        /// <summary>
        /// With the example above, a vatable price of 1000 at 0.075 gives 1075, and a non-vatable
        /// one stays at 1000.
        /// </summary>
        public decimal VatInclusiveUnitPrice => UnitPrice + VatPerUnit;


        public ServiceDTO()
        {
            // GetType gives the runtime type, so a subclass records its own name rather than
            // ServiceDTO.
            Type = this.GetType().ToString();
        }

        public ServiceDTO(string name, int createdBy, int locationId, decimal unitPrice, string unitOfSale, string group)
        {
            Name = name;
            UnitPrice = unitPrice;
            UnitOfSale = unitOfSale;
            AssociatedUser = createdBy;
            LocationId = locationId;
            Group = group;
            // A service built through this constructor starts with a quantity of one, while the
            // parameterless constructor leaves it at zero.
            QuantityOnHand = decimal.One;
            Type = this.GetType().ToString();

        }

        /// <summary>
        /// QuantityOnHand is left unchanged, and every call reports success.
        /// </summary>
        public bool RaiseQuantityOnHand(decimal quantityToAdd)
        {
            return true;
        }

        /// <summary>
        /// As with raising, the quantity is not altered and true is returned whatever the amount.
        /// </summary>
        public bool CutQuantityOnHand(decimal quantityToRemove)
        {
            return true;
        }

        public bool Equals(ServiceDTO? other)
        {
            if (other is null)
            {
                return false;
            }
            return ID == other.ID;
        }
        public override bool Equals(object obj)
        {
            var objAsDTO = obj as ServiceDTO;
            return objAsDTO != null && ID == objAsDTO.ID;
        }
        public static bool operator ==(ServiceDTO? left, ServiceDTO? right)
        {
            return Equals(left, right);
        }
        public static bool operator !=(ServiceDTO? left, ServiceDTO? right)
        {
            return !Equals(left, right);
        }
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        public ServiceDTO ShallowCopy()
        {
            return (ServiceDTO)this.MemberwiseClone();
        }
        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Format and provider are both ignored, so every format gives the service name.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return ToString();
        }
    }
}
