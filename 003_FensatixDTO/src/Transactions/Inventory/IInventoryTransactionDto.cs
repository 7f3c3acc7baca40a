namespace Fensatix.DTO.Transactions.Inventory
{
    /// <summary>
    /// Marks a transaction that moves stock.
    /// </summary>
    public interface IInventoryTransactionDto
    {
    }
}
