/*
 * Represents a cash account with opening and current balances, an account number, a type and a
 * description, built on NamedBusinessObject and exposed as IBusinessAccount.
 */
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.DTO.Transactions;
public class CashAccountDTO : NamedBusinessObject, IBusinessAccount
{
    public decimal OpeningBalance { get; set; }
    public string AccountNumber { get; set; } = "";
    public decimal CurrentBalance { get; set; }
    public CashAccountType AccountType { get; set; }
    public virtual string Description { get; set; }

    public CashAccountDTO() { }

    /// <summary>
    /// Sets the name, number, description and creating user; both balances stay zero and
    /// AccountType keeps its default enum value.
    /// </summary>
    public CashAccountDTO(string accountName, int createdBy, string acctNum = "", string desc = "")
    {
        Name = accountName;
        AccountNumber = acctNum;
        Description = desc;
        AssociatedUser = createdBy;
    }

    /// <summary>
    /// Copies fields only, so any reference-typed members are shared with the original.
    /// </summary>
    public CashAccountDTO ShallowCopy()
    {
        return (CashAccountDTO)MemberwiseClone();
    }


}
