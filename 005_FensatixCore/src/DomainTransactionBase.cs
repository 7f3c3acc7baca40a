using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core
{
    /// <summary>
    /// Base of the domain transactions. It keeps the data layer's BusinessTransaction shape, whose
    /// Party is the party's name, while InventoryTransaction and MonetaryTransaction expose the
    /// party itself. Location is held as an object and mirrored into LocationId and LocationName.
    /// </summary>
    public abstract class DomainTransactionBase : BusinessTransaction
    {
        private IBusinessLocation location;

        /// <summary>
        /// A new transaction is dated now and belongs to the current till session, if one is open.
        /// </summary>
        protected DomainTransactionBase(int createdBy, IBusinessLocation location, TransactionTypeInfo typeInfo)
        {
            this.location = location;
            LocationId = location.ID;
            LocationName = location.Name;
            AssociatedUser = createdBy;
            TypeInfo = typeInfo;
            TransactionDate = DateTime.Now;
            SessionId = ActivitySession.CurrentSession?.ID ?? 0;
        }

        /// <summary>
        /// The client, supplier, location, expense or account the transaction is with.
        /// </summary>
        protected abstract INamedBusinessObject Counterparty { get; }

        public override string Party => Counterparty.Name;

        public override string TypeName => TypeInfo?.ShortName ?? string.Empty;

        public IBusinessLocation Location
        {
            get => location;
            set
            {
                location = value;
                LocationId = value.ID;
                LocationName = value.Name;
            }
        }

        /// <summary>
        /// The till session the transaction was made in; the same value as SessionId.
        /// </summary>
        public int sessionID
        {
            get => SessionId;
            set => SessionId = value;
        }

        /// <summary>
        /// Whether the transaction is already stored by the web service.
        /// </summary>
        public bool Saved { get; set; }
    }
}
