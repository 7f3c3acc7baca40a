/*
 * Read-only summary of transactions of one BusinessTransaction subtype, giving their count, total,
 * profit and the transactions themselves.
 */
using System.Collections.Generic;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core.DTO.Base
{
    public interface ITransactionReport<T> where T : BusinessTransaction
    {
        public int NumberOfTransactions { get; }
        public decimal TotalOfTransactions { get; }
        public decimal Profit { get; }
        public IEnumerable<T> Transactions { get; }
    }
}
