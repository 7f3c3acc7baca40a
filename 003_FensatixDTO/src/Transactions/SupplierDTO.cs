/*
 * Represents a supplier account with contact details and balances, implementing ISupplier; its
 * Name is computed from FirstName and OtherNames rather than stored.
 */
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.DTO.Transactions;

public class SupplierDTO : NamedBusinessObject, ISupplier
{
    public string AccountNumber { get; set; } = "";
    public string FirstName { get; set; } = "";
    /// <summary>
    /// Concatenation treats a null OtherNames as empty, so "Acme" with null gives "Acme" after
    /// Trim.
    /// </summary>
    public override string Name { get => (FirstName + " " + OtherNames).Trim(); }
    public string OtherNames { get; set; }
    public string Email { get; set; }
    public string Address { get; set; }
    public string Phone { get; set; }
    public string Country { get; set; }
    public string City { get; set; }
    public decimal OpeningBalance { get; set; }
    public decimal CurrentBalance { get; set; }
    public SupplierDTO() { }
    public SupplierDTO(string firstName, int createdBy, string otherNames = null)
    {
        FirstName = firstName;
        AssociatedUser = createdBy;
        OtherNames = otherNames;
    }
    /// <summary>
    /// Returns a member-by-member copy typed as the interface.
    /// </summary>
    public ISupplier ShallowCopy() => (SupplierDTO)MemberwiseClone();
}
