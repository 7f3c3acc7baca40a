using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// A sale that receipts are paid against.
    /// </summary>
    public interface ISale : IPayableTransaction
    {
        InvoiceStatus Status { get; set; }
    }
}
