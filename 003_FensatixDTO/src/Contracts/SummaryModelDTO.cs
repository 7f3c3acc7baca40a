/*
 * Holds dashboard figures as plain settable properties with no logic: single decimal and int
 * totals, plus lists of SummaryItemDto pairs. Every list starts empty, so a reader gets an empty
 * list rather than null unless null is assigned.
 */
using Fensatix.DTO.Transactions.Monetary;

namespace Fensatix.DTO.Contracts;

/// <summary>
/// The figures behind the dashboard: counts, sales and stock values, recent receipts and the
/// best performers.
/// </summary>
public class SummaryModelDTO
{
    /// <summary>
    /// These three cash figures are set separately; nothing here derives the total from the other
    /// two or checks that they agree.
    /// </summary>
    public decimal TotalCash { get; set; }
    public decimal CashAtBank { get; set; }
    public decimal CashAtHand { get; set; }
    /// <summary>
    /// Counts are int, while money amounts are decimal so they keep exact fractions.
    /// </summary>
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
    /// ReceiptDto is the only type this file takes from the monetary namespace imported above.
    /// </summary>
    public List<ReceiptDto> RecentTransactions { get; set; } = [];
    /// <summary>
    /// Entries keep the sender's order; this class neither sorts nor limits the top-performer
    /// lists.
    /// </summary>
    public List<SummaryItemDto<string>> TopPerformingProductGroup { get; set; } = [];
    public List<SummaryItemDto<string>> TopPerformingCustomer { get; set; } = [];

    /// <summary>
    /// Headed by location ID.
    /// </summary>
    public List<SummaryItemDto<int>> StockValueByLocation { get; set; } = [];
    public List<SummaryItemDto<string>> ThisMonthSalesByDate { get; set; } = [];
    public List<SummaryItemDto<string>> ThisYearSalesByMonth { get; set; } = [];
    public List<SummaryItemDto<string>> ThisWeekSalesByDay { get; set; } = [];
    public List<SummaryItemDto<string>> TopPerformingday { get; set; } = [];
    public List<SummaryItemDto<string>> TopPerformingExpense { get; set; } = [];
    public List<SummaryItemDto<string>> TopPerformingHour { get; set; } = [];
    public List<SummaryItemDto<string>> TopPerformingMonth { get; set; } = [];
    public List<SummaryItemDto<string>> TopPerformingProductByAmount { get; set; } = [];
    public List<SummaryItemDto<string>> TopPerformingProductByQuantity { get; set; } = [];
    public List<SummaryItemDto<string>> TopPerformingSalesperson { get; set; } = [];
}
