using Fensatix.Core.DTO.Base;

namespace Fensatix.Core
{
    /// <summary>
    /// One page of sales with the figures for the whole date range they were taken from, as the
    /// web service reports them.
    /// </summary>
    public class SaleTransactionReport
    {
        public SaleTransactionReport(int numberOfTransactions, decimal totalOfTransactions, decimal profit, List<Sale> transactions)
        {
            NumberOfTransactions = numberOfTransactions;
            TotalOfTransactions = totalOfTransactions;
            Profit = profit;
            Transactions = transactions;
        }

        public int NumberOfTransactions { get; }

        public decimal TotalOfTransactions { get; }

        public decimal Profit { get; }

        public IEnumerable<BusinessTransaction> Transactions { get; }
    }
}
