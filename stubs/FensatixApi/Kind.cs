namespace FensatixApi
{
    /// <summary>
    /// Describes one kind of transaction document: its table, the short type name the client
    /// shows for it, where its party is found, how its lines move stock (-1 out, +1 in, 0 none),
    /// the status names of its enum, and whether a delete keeps it in the recycle bin.
    /// </summary>
    /// <param name="PendingBelow">A document is pending while its status is below this number.</param>
    public record Kind(string Table, string TypeName, string PartyPath, string? PartyTable, int StockSign,
        int PendingBelow, string[] StatusNames, bool Money = false, bool Binned = false);
}
