/*
 * Represents a client account with contact details, balances, an optional copayer link and a
 * credit limit, implementing IClient. Name is computed from FirstName and OtherNames on each read
 * rather than stored.
 */
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.DTO.Transactions;
public class ClientDTO : NamedBusinessObject, IClient
{
    public DateTime LastVisit { get; set; }
    /// <summary>
    /// Getter-only override, so Name cannot be assigned here; "Jane" and "Doe" give "Jane Doe", and
    /// "Jane" with a null or empty OtherNames gives "Jane", because concatenation treats null as
    /// empty and Trim drops the trailing space.
    /// </summary>
    public override string Name { get => (FirstName + " " + OtherNames).Trim(); }
    public string FirstName { get; set; }
    public string OtherNames { get; set; }
    public int? CopayerId { get; set; }
    public string CopayerName { get; set; }
    public decimal CreditLimit { get; set; }
    public string AccountNumber { get; set; } = "";
    public string Email { get; set; }
    public string Address { get; set; }
    public string Phone { get; set; }
    public string Country { get; set; }
    public string City { get; set; }
    public decimal CurrentBalance { get; set; }  
    public decimal OpeningBalance { get; set; }  

    public ClientDTO() 
    {
        FirstName  = string.Empty;
        OtherNames = string.Empty;
        // Both constructors start CreditLimit at -1.
        CreditLimit = -1;
    }
    public ClientDTO(string _firstName, int createdBy, string otherNames = null)
    {
        FirstName = _firstName;
        OtherNames = otherNames;           
        CreditLimit = -1;
        AssociatedUser = createdBy;
    }
    /// <summary>
    /// Returns a member-by-member copy typed as the interface.
    /// </summary>
    public IClient ShallowCopy() => (IClient)MemberwiseClone();
  
    public void SetLastVisit(DateTime lastVisit)
    {
        LastVisit = lastVisit;
    }
}
