namespace Fensatix.Core.MyBin
{
    /// <summary>
    /// A deleted purchase.
    /// </summary>
    public class DeletedPurchase : DeletedTransactionBase
    {
        public override string TypeName => "Purchase";
    }
}
