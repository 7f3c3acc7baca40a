using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core
{
    /// <summary>
    /// Base for money moving in or out of a cash account. TotalAmount is the sum moved. A money
    /// transaction is never pending, and its status text is fixed when it is made.
    /// </summary>
    public abstract class MonetaryTransaction : DomainTransactionBase
    {
        protected MonetaryTransaction(int createdBy, CashAccount account, IBusinessLocation location, decimal amount,
            string transactionStatus, TransactionTypeInfo typeInfo)
            : base(createdBy, location, typeInfo)
        {
            Account = account;
            TotalAmount = amount;
            TransactionStatus = transactionStatus;
        }

        /// <summary>
        /// The customer, supplier, expense or account the money goes to or comes from.
        /// </summary>
        public new INamedBusinessObject Party => Counterparty;

        /// <summary>
        /// The cash account the money is paid into or out of.
        /// </summary>
        public CashAccount Account { get; set; }

        public string Explanation { get; set; } = "";

        public override bool IsPending => false;

        public override string TransactionStatus { get; }
    }
}
