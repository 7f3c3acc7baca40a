namespace Fensatix.Core.MyBin
{
    /// <summary>
    /// A deleted inventory transfer.
    /// </summary>
    public class DeletedInventoryTransfer : DeletedTransactionBase
    {
        public override string TypeName => "Transfer";
    }
}
