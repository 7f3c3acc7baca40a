/*
 * A plain holder for dashboard figures: single totals and counts, plus labelled SummaryItem lists.
 * It computes nothing itself, and no property is derived from another.
 */
namespace Fensatix.Core
{
    /// <summary>
    /// The dashboard figures for the whole business. The lists start empty and are filled item by
    /// item.
    /// </summary>
    public class SummaryModel
    {
        /// <summary>
        /// TotalCash, CashAtBank and CashAtHand are separate settable values; nothing here keeps
        /// the first equal to the sum of the other two.
        /// </summary>
        public decimal TotalCash { get; set; }
        public decimal CashAtBank { get; set; }
        public decimal CashAtHand { get; set; }
        public int CreditorCount { get; set; }
        public int CustomerCount { get; set; }
        public decimal CustomerDeposits { get; set; }
        public int ItemsCount { get; set; }
        public decimal PendingSales { get; set; }
        public decimal StockValueAtCost { get; set; }
        public decimal StockValueAtSale { get; set; }
        public decimal ThisMonthSales { get; set; }
        public decimal ThisYearSales { get; set; }
        public decimal ThisWeekSales { get; set; }
        public decimal TodayCollections { get; set; }
        public decimal TodayCredits { get; set; }
        public decimal TodayMargin { get; set; }
        public decimal UnpaidPurchases { get; set; }
        /// <summary>
        /// Every list starts empty, so a reader can enumerate it before anything is added; a setter
        /// can still swap in a different list.
        /// </summary>
        public List<MonetaryTransaction> RecentTransactions { get; set; } = [];
        /// <summary>
        /// The lists carry no ordering or length rule here; their order is whatever the code
        /// filling them added.
        /// </summary>
        public List<SummaryItem> TopPerformingProductGroup { get; set; } = [];
        public List<SummaryItem> TopPerformingCustomer { get; set; } = [];
        public List<SummaryItem> StockValueByLocation { get; set; } = [];
        public List<SummaryItem> ThisMonthSalesByDate { get; set; } = [];
        public List<SummaryItem> ThisYearSalesByMonth { get; set; } = [];
        public List<SummaryItem> ThisWeekSalesByDay { get; set; } = [];
        public List<SummaryItem> TopPerformingday { get; set; } = [];
        public List<SummaryItem> TopPerformingExpense { get; set; } = [];
        public List<SummaryItem> TopPerformingHour { get; set; } = [];
        public List<SummaryItem> TopPerformingMonth { get; set; } = [];
        public List<SummaryItem> TopPerformingProductByAmount { get; set; } = [];
        public List<SummaryItem> TopPerformingProductByQuantity { get; set; } = [];
        public List<SummaryItem> TopPerformingSalesperson { get; set; } = [];
    }
}
