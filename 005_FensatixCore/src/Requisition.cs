/*
 * A stock request whose party is just the destination text; it stays pending while Status is
 * Pending, and DeepCopy gives an editable copy that shares the destination, user and location.
 */
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Internal request for stock, made out to a free-text destination and totalled on line cost.
    /// It shows no status text.
    /// </summary>
    public class Requisition : InventoryTransaction
    {
        public Requisition(string destination, int createdBy, IBusinessLocation location)
            : base(createdBy, location, new TransactionTypeInfo("Requisition", "Requisition", "RQS"))
        {
            Destination = destination;
            Status = InvoiceStatus.Pending;
        }

        public string Destination { get; set; }

        public InvoiceStatus Status { get; set; }

        public override bool IsPending => Status == InvoiceStatus.Pending;

        public override string TransactionStatus => "";

        /// <summary>
        /// A new NamedParty is built on each read, so editing Destination changes the party shown
        /// at once.
        /// </summary>
        protected override INamedBusinessObject Counterparty => new NamedParty(Destination);

        protected override decimal LinesTotal => CartItems.Sum(x => x.TotalCost);

        public Requisition DeepCopy()
        {
            // Status is set before CopyTo runs; CopyTo then adds the header values and fresh
            // lines.
            return CopyTo(new Requisition(Destination, AssociatedUser, Location)
            {
                Status = Status
            });
        }
    }
}
