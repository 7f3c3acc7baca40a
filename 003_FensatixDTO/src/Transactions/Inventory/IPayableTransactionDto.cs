namespace Fensatix.DTO.Transactions.Inventory
{
    /// <summary>
    /// Marks a transaction that money settles: a sale, a purchase or a customer return.
    /// </summary>
    public interface IPayableTransactionDto
    {
    }
}
