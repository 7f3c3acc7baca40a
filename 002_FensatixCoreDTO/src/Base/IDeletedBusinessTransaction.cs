namespace Fensatix.Core.DTO.Base
{
    /// <summary>
    /// This models a deleted transaction.
    /// </summary>
    public interface IDeletedBusinessTransaction
    {
        /// <summary>
        /// Should return the id of the transation that was deleted.
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// Should return the principal involved in the deleted transaction.
        /// </summary>
        string Party { get; }

        /// <summary>
        /// Should return total amount for the given transacion.
        /// </summary>
        decimal TotalAmount { get; set; }

        /// <summary>
        /// Should return the type of transaction that was deleted.
        /// </summary>
        string TypeName { get; }

        /// <summary>
        /// The name of the user who deleted a transaction
        /// </summary>
        string DeletedByName { get; set; }

        /// <summary>
        /// The id of the user who deleted the transaction
        /// </summary>
        int DeletedByID { get; set; }

        /// <summary>
        /// The date the transaction was deleted
        /// </summary>
        DateTime DeletedOn { get; set; }
    }
}
