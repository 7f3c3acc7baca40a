namespace Fensatix.Core.MyBin
{
    /// <summary>
    /// A deleted sale.
    /// </summary>
    public class DeletedSale : DeletedTransactionBase
    {
        public override string TypeName => "Sale";
    }
}
