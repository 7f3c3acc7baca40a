/*
 * Events a session raises when a transaction is added, removed or altered, passing either the
 * transaction or the change details.
 */
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core.DTO.Base
{
    public interface IActivitySessionEvents
    {
        event EventHandler<BusinessTransaction> TransactionAdded;
        event EventHandler<BusinessTransaction> TransactionRemoved;
        event EventHandler<TransactionChangedEventArgs> TransactionAltered;
    }
}
