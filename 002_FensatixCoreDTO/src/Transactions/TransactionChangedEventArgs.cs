using System;
using Fensatix.Core.DTO.Base;

namespace Fensatix.Core.DTO.Transactions
{
    /// <summary>
    /// Carries a transaction as it was and the transaction that replaced it.
    /// </summary>
    public class TransactionChangedEventArgs : EventArgs
    {
        public BusinessTransaction OriginalTransaction { get; }
        public BusinessTransaction NewTransaction { get; }

        public TransactionChangedEventArgs(BusinessTransaction originalTransaction, BusinessTransaction newTransaction)
        {
            OriginalTransaction = originalTransaction;
            NewTransaction = newTransaction;
        }
    }
}
