namespace Fensatix.Core.MyBin
{
    /// <summary>
    /// A deleted customer return.
    /// </summary>
    public class DeletedReturnsIn : DeletedTransactionBase
    {
        public override string TypeName => "Returns In";
    }
}
