/*
 * Records money moved between two cash accounts. The base transaction keeps the source account and
 * the amount, and this class adds the destination account.
 */
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core
{
    /// <summary>
    /// Money moved from one cash account (Account) to another (ToAccount).
    /// </summary>
    public class CashTransfer : MonetaryTransaction
    {
        public CashTransfer(int createdBy, CashAccount fromAccount, CashAccount toAccount, IBusinessLocation location, decimal amount,
            string transactionStatus)
            : base(createdBy, fromAccount, location, amount, transactionStatus, new TransactionTypeInfo("Cash Transfer", "Transfer", "TRF"))
        {
            ToAccount = toAccount;
        }

        public CashAccount ToAccount { get; set; }

        /// <summary>
        /// Party therefore shows the receiving account's name.
        /// </summary>
        protected override INamedBusinessObject Counterparty => ToAccount;
    }
}
