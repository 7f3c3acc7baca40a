namespace FensatixApi
{
    /// <summary>
    /// One change of an inventory row's quantity, kept for the row's history.
    /// </summary>
    public record StockMove(int InventoryId, decimal Delta, DateTime At, string Transaction, int DocumentId, string Party, string UserName);
}
