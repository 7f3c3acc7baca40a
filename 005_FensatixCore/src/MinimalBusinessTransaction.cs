namespace Fensatix.Core
{
    /// <summary>
    /// A transaction of any kind as a session's transaction lists give it: what a row needs to
    /// show, without the party, location or cart objects.
    /// </summary>
    public class MinimalBusinessTransaction
    {
        public int ID { get; set; }
        public string TypeName { get; set; } = "";
        public DateTime TransactionDate { get; set; }
        public DateTime Created { get; set; }
        public string Party { get; set; } = "";
        public decimal TotalAmount { get; set; }
        public string TransactionStatus { get; set; } = "";
        public bool IsPending { get; set; }
        public int SessionId { get; set; }
        public int LocationId { get; set; }
        public string LocationName { get; set; } = "";
        public int AssociatedUser { get; set; }
        public string AssociatedUserName { get; set; } = "";
    }
}
