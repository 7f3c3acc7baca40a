/*
 * Represents an expense account with a number, a description, balances and an account type; it can
 * be inactivated through IInactivate and shallow-copied.
 */
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.DTO.Transactions;
public class ExpenseDTO : NamedBusinessObject, IInactivate
{
    public string AccountNumber { get; set; }
    public string Description { get; set; }
    public decimal OpeningBalance { get; set; }
    public decimal CurrentBalance { get; set; }
    public CashAccountType AccountType { get; set; }

    public ExpenseDTO() { }

    /// <summary>
    /// Sets only the name and creating user; every other field keeps its default.
    /// </summary>
    public ExpenseDTO(string name, int createdBy)
    {
        Name = name;
        AssociatedUser = createdBy;
    }
    public ExpenseDTO ShallowCopy()
    {
        return (ExpenseDTO)MemberwiseClone();
    }
}
