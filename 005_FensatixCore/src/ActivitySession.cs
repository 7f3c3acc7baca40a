using System.ComponentModel;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core
{
    /// <summary>
    /// A till session: one user working at one location from StartTime to EndTime. It keeps the
    /// transactions done in the session (newest first), the payables still waiting for payment
    /// and the cashier's queue, and tells listeners when a transaction is added, removed or
    /// altered.
    /// </summary>
    public class ActivitySession : IActivitySessionEvents
    {
        /// <summary>
        /// The session this program instance works in; set through SetCurrentSession.
        /// </summary>
        public static ActivitySession CurrentSession { get; private set; } = null!;

        public int ID { get; set; }
        public IApplicationUser HostUser { get; set; }
        public IBusinessLocation Location { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string HostDevice { get; set; } = "";
        public SessionStatus Status { get; set; }

        /// <summary>
        /// Every transaction of the session, newest first.
        /// </summary>
        public BindingList<BusinessTransaction> TransactionHistory { get; set; } = new TypedBindingList<BusinessTransaction>();

        /// <summary>
        /// Payables raised in this session that are not yet paid in full.
        /// </summary>
        public BindingList<IPayableTransaction> PendingTransactions { get; set; } = new TypedBindingList<IPayableTransaction>();

        /// <summary>
        /// The cashier's queue: payables from any session waiting to be paid at this till.
        /// </summary>
        public BindingList<IPayableTransaction> Queue { get; set; } = new TypedBindingList<IPayableTransaction>();

        /// <summary>
        /// IDs of the sales in TransactionHistory that were paid from the client's wallet.
        /// </summary>
        public List<int> ClientWalletSales { get; set; } = [];

        public event EventHandler<BusinessTransaction>? TransactionAdded;
        public event EventHandler<BusinessTransaction>? TransactionRemoved;
        public event EventHandler<TransactionChangedEventArgs>? TransactionAltered;

        /// <summary>
        /// The parameter names match HostUser and Location, so System.Text.Json can build a session
        /// from the flat session record through this constructor; both stay null when the record
        /// does not carry them.
        /// </summary>
        public ActivitySession(IApplicationUser hostUser, IBusinessLocation location)
        {
            HostUser = hostUser;
            Location = location;
            StartTime = DateTime.Now;
        }

        public static void SetCurrentSession(ActivitySession session)
        {
            CurrentSession = session;
        }

        public void NotifyTransactionAdded(BusinessTransaction transaction)
        {
            TransactionAdded?.Invoke(this, transaction);
        }

        public void NotifyTransactionRemoved(BusinessTransaction transaction)
        {
            TransactionRemoved?.Invoke(this, transaction);
        }

        public void NotifyTransactionAltered(BusinessTransaction originalTransaction, BusinessTransaction newTransaction)
        {
            TransactionAltered?.Invoke(this, new TransactionChangedEventArgs(originalTransaction, newTransaction));
        }
    }
}
