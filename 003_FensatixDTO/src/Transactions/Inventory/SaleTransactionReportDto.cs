/*
 * Carries a fixed summary of sales. The count, total and profit are stored as passed, not computed
 * from the transactions, so the caller must supply values that match the sequence.
 */
using Fensatix.Core.DTO.Base;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.DTO.Transactions.Inventory
{
    public class SaleTransactionReportDto(int numberOfTransactions, decimal totalOfTransactions, decimal profit, IEnumerable<SaleDto> transactions) : ITransactionReport<SaleDto>
    {
        private readonly int numberOfTransactions = numberOfTransactions;
        private readonly decimal totalOfTransactions = totalOfTransactions;
        private readonly decimal profit = profit;
        /// <summary>
        /// The sequence is kept as given, so a lazy query runs again each time Transactions is
        /// enumerated.
        /// </summary>
        private readonly IEnumerable<SaleDto> transactions = transactions;

        public int NumberOfTransactions => numberOfTransactions;

        public decimal TotalOfTransactions => totalOfTransactions;

        public decimal Profit => profit;

        public IEnumerable<SaleDto> Transactions => transactions;
    }
}
