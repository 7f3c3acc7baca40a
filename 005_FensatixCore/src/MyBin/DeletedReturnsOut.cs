namespace Fensatix.Core.MyBin
{
    /// <summary>
    /// A deleted return to a supplier.
    /// </summary>
    public class DeletedReturnsOut : DeletedTransactionBase
    {
        public override string TypeName => "Returns Out";
    }
}
