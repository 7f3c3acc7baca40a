namespace Fensatix.Core.DTO.Transactions
{
    /// <summary>
    /// Names a kind of transaction: its full name, the short name shown in lists and the prefix
    /// put in front of its document numbers, e.g. "Sales Invoice", "Sale" and "INV".
    /// </summary>
    public class TransactionTypeInfo
    {
        public string Name { get; }
        public string ShortName { get; }
        public string Prefix { get; }

        public TransactionTypeInfo(string name, string shortName, string prefix)
        {
            Name = name;
            ShortName = shortName;
            Prefix = prefix;
        }
    }
}
