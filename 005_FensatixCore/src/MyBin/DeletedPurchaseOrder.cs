namespace Fensatix.Core.MyBin
{
    /// <summary>
    /// A deleted purchase order.
    /// </summary>
    public class DeletedPurchaseOrder : DeletedTransactionBase
    {
        public override string TypeName => "Order";
    }
}
