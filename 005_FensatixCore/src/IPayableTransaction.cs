using Fensatix.Core.DTO.Base;

namespace Fensatix.Core
{
    /// <summary>
    /// A transaction that money is paid against, e.g. a sale, a purchase or a customer return. It
    /// stays in the session's pending list until it is no longer pending.
    /// </summary>
    public interface IPayableTransaction
    {
        int ID { get; set; }
        bool IsPending { get; }
        decimal AmountPaid { get; set; }

        // The cashier's queue shows these columns.
        string TypeName { get; }
        INamedBusinessObject Party { get; }
        decimal Balance { get; }
    }
}
