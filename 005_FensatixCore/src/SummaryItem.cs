namespace Fensatix.Core
{
    /// <summary>
    /// One labelled figure of a dashboard list, e.g. a day and that day's sales.
    /// </summary>
    public class SummaryItem
    {
        public string Header { get; }
        public decimal Value { get; }

        public SummaryItem(string header, decimal value)
        {
            Header = header;
            Value = value;
        }
    }
}
