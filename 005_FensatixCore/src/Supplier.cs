using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core
{
    /// <summary>
    /// A supplier of goods. The name is built from FirstName and OtherNames, as for clients. A
    /// positive CurrentBalance is money owed to the supplier.
    /// </summary>
    public class Supplier : NamedBusinessObject, ISupplier
    {
        public override string Name { get => $"{FirstName} {OtherNames}".Trim(); }
        public string FirstName { get; set; }
        public string OtherNames { get; set; }
        public string Address { get; set; } = "";
        public string Phone { get; set; } = "";
        public string Email { get; set; } = "";
        public string City { get; set; } = "";
        public string Country { get; set; } = "";
        public string AccountNumber { get; set; } = "";
        public decimal OpeningBalance { get; set; }
        public decimal CurrentBalance { get; set; }

        public Supplier(string firstName, int createdBy, string? otherNames = null)
        {
            FirstName = firstName;
            OtherNames = otherNames ?? "";
            AssociatedUser = createdBy;
        }

        public ISupplier? ShallowCopy() => (ISupplier)MemberwiseClone();
    }
}
