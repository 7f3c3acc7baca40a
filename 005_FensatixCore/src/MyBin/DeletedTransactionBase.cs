using Fensatix.Core.DTO.Base;

namespace Fensatix.Core.MyBin
{
    /// <summary>
    /// A transaction in the recycle bin: what it was, with whom, for how much, and who deleted it
    /// when. Each kind names its own type.
    /// </summary>
    public abstract class DeletedTransactionBase : IDeletedBusinessTransaction
    {
        public int ID { get; set; }
        public string Party { get; set; } = "";
        public decimal TotalAmount { get; set; }
        public abstract string TypeName { get; }
        public string DeletedByName { get; set; } = "";
        public int DeletedByID { get; set; }
        public DateTime DeletedOn { get; set; }
    }
}
