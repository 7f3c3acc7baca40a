namespace Fensatix.Core.MyBin
{
    /// <summary>
    /// A deleted stock write-off.
    /// </summary>
    public class DeletedWriteOff : DeletedTransactionBase
    {
        public override string TypeName => "Write Off";
    }
}
