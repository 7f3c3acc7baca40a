using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core
{
    /// <summary>
    /// An expense item that payments and stock write-offs are charged to.
    /// </summary>
    public class Expense : NamedBusinessObject
    {
        public string AccountNumber { get; set; } = "";
        public string Description { get; set; } = "";
        public decimal OpeningBalance { get; set; }
        public decimal CurrentBalance { get; set; }
        public CashAccountType AccountType { get; set; }

        public Expense(string name, int createdBy)
        {
            Name = name;
            AssociatedUser = createdBy;
        }
    }
}
