/*
 * Detached product records with restocking thresholds, opening stock, group, barcode and VAT
 * settings. Identity, hashing and the equality operators depend on ID alone. Name and
 * AssociatedUser are assigned through members that this class inherits.
 */
using System;
using Fensatix.Core.DTO.InventoryManagement;
using Fensatix.Core.DTO.Base;

namespace Fensatix.DTO.InventoryManagement
{
    /// <summary>
    /// A class which is a detatched copy for the Product class
    /// </summary>
    public class ProductDTO : NamedBusinessObject, IEquatable<ProductDTO>, IProduct
    {
        public int OrderLevel { get; set; }

        public int OptimumQuantity { get; set; }

        public int EmergencyOrderLevel { get; set; }

        public decimal OpeningBalance { get; set; }

        public decimal DefaultMarkUpPercent { get; set; }

        /// <summary>
        /// The "Ungrouped" default applies only through the parameterless constructor; the other
        /// constructor overwrites it with its argument, including null.
        /// </summary>
        public string Group { get; set; } = "Ungrouped";

        public string? Barcode { get; set; }

        public bool Vatable { get; set; }

        public decimal VatRate { get; set; }

        /// <summary>
        /// Order level 10, optimum 20 and emergency level 2 are set the same way in both
        /// constructors, so a change here must be repeated below.
        /// </summary>
        public ProductDTO()
        {
            OrderLevel = 10;
            OptimumQuantity = 20;
            EmergencyOrderLevel = 2;
        }

        public ProductDTO(string name, int associatedUser, string group, int openingBalance = 0)
        {
            Name = name;
            AssociatedUser = associatedUser;

            OrderLevel = 10;
            OptimumQuantity = 20;
            EmergencyOrderLevel = 2;

            // The int opening balance widens to decimal, so fractional opening stock can only be
            // set through the property.
            this.OpeningBalance = openingBalance;

            this.Group = group;

        }

        public bool Equals(ProductDTO? other)
        {
            if (other is null)
            {
                return false;
            }
            return ID == other.ID;
        }
        public override bool Equals(object? obj)
        {
            var objAsDTO = obj as ProductDTO;
            return objAsDTO != null && ID == objAsDTO.ID;
        }
        public static bool operator ==(ProductDTO? left, ProductDTO? right)
        {
            return Equals(left, right);
        }
        public static bool operator !=(ProductDTO? left, ProductDTO? right)
        {
            return !Equals(left, right);
        }
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        /// <summary>
        /// The result is typed as IProduct, so callers must cast it back to use ProductDTO members.
        /// </summary>
        public IProduct ShallowCopy()
        {
            return (ProductDTO)this.MemberwiseClone();
        }

    }

}
