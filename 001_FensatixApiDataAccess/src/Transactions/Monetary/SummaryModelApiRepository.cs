/*
 * Fetches the dashboard summary from the web service and copies it onto a SummaryModel supplied by
 * the caller, either across all locations or for one location ID. Both methods follow the same
 * path. They send the request and return null on a non-success status or a null body before
 * touching the model. Otherwise they copy the scalar totals and then append converted entries to
 * each of the model's collections. Collections are appended to and never cleared, so passing the
 * same model twice leaves the earlier entries in place. Recent transactions are rebuilt as
 * Core.Receipt objects through the static AllById lookups of the client, cash account and business
 * location repositories, which must hold every referenced ID.
 */
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using Fensatix.DTO.Transactions.Monetary;
using System.Net.Http.Json;
using System.Net.Http;
using Fensatix.DTO.Base;
using Fensatix.DTO.Contracts;
using SummaryItem = Fensatix.Core.SummaryItem;

namespace Fensatix.ApiDataAccess.Transactions.Monetary;

public class SummaryModelApiRepository
{
    /// <summary>
    /// Both methods share this client. Their routes are relative, so it needs a BaseAddress.
    /// </summary>
    private HttpClient httpClient;
    public SummaryModelApiRepository(HttpClient httpClient)
	{
        this.httpClient = httpClient;
	}
    /// <summary>
    /// Returns the same model instance it was given, now filled, or null. When it returns null, the
    /// model has not been modified.
    /// </summary>
    public async Task<SummaryModel?> GetsummaryForAllLocations(SummaryModel model)
    {
        var response = await httpClient.GetAsync("/api/summary/refresh");
        if (!response.IsSuccessStatusCode)
            return null;
        var dto = await response.Content.ReadFromJsonAsync<SummaryModelDTO>();
        if (dto != null)
        {
            // Every scalar total, including the three cash figures, is copied straight from the
            // DTO.
            model.TotalCash = dto.TotalCash;
            model.CashAtBank = dto.CashAtBank;
            model.CashAtHand = dto.CashAtHand;
            model.CreditorCount = dto.CreditorCount;
            model.CustomerDeposits = dto.CustomerDeposits;
            model.ItemsCount = dto.ItemsCount;
            model.CustomerCount = dto.CustomerCount;
            model.PendingSales = dto.PendingSales;
            model.StockValueAtCost = dto.StockValueAtCost;
            model.StockValueAtSale = dto.StockValueAtSale;
            model.ThisMonthSales = dto.ThisMonthSales;
            model.ThisYearSales = dto.ThisYearSales;
            model.ThisWeekSales = dto.ThisWeekSales;
            model.TodayCollections = dto.TodayCollections;
            model.TodayCredits = dto.TodayCredits;
            model.TodayMargin = dto.TodayMargin;
            model.UnpaidPurchases = dto.UnpaidPurchases;
            // Each recent transaction becomes a receipt with Saved set to true, which the receipts
            // built in ReceiptApiRepository do not get. Location is assigned from the same AllById
            // entry that the constructor already received.
            foreach (var tx in dto.RecentTransactions)
            {
                model.RecentTransactions.Add(new Core.Receipt(tx.AssociatedUser, ClientApiRepository.AllById[tx.CustomerId], CashAccountApiRepository.AllById[tx.AccountId],
                BusinessLocationApiRepository.AllById[tx.LocationId], null, 0)
                { TotalAmount=tx.TotalAmount,Created=tx.Created,Explanation=tx.Explanation,ID=tx.ID,
                    Location=(IBusinessLocation?)BusinessLocationApiRepository.AllById[tx.LocationId],sessionID=tx.SessionId,
                    TransactionDate=tx.TransactionDate,Saved=true});
            }
            // Every remaining list is copied item by item into header and value pairs. The alias
            // at the top of the file makes SummaryItem here mean Fensatix.Core.SummaryItem.
            foreach (var item in dto.TopPerformingProductGroup)
            {
                model.TopPerformingProductGroup.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingCustomer)
            {
                model.TopPerformingCustomer.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.StockValueByLocation)
            {
                // Here the header is written as its own text. GetsummaryForLocation instead uses
                // the header as a location key and shows that location's Name.
                model.StockValueByLocation.Add(new SummaryItem(item.Header.ToString(), item.Value));
            }
            foreach (var item in dto.ThisMonthSalesByDate)
            {
                model.ThisMonthSalesByDate.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.ThisYearSalesByMonth)
            {
                model.ThisYearSalesByMonth.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.ThisWeekSalesByDay)
            {
                model.ThisWeekSalesByDay.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingday)
            {
                model.TopPerformingday.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingExpense)
            {
                model.TopPerformingExpense.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingHour)
            {
                model.TopPerformingHour.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingMonth)
            {
                model.TopPerformingMonth.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingProductByAmount)
            {
                model.TopPerformingProductByAmount.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingProductByQuantity)
            {
                model.TopPerformingProductByQuantity.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingSalesperson)
            {
                model.TopPerformingSalesperson.Add(new SummaryItem(item.Header, item.Value));
            }
            return model;
        }
        else
            return null;
    }

    /// <summary>
    /// Follows the same flow as GetsummaryForAllLocations but calls the location's route, with two
    /// differences. The three cash figures are set to zero instead of copied, and stock-value
    /// headers are resolved to location names.
    /// </summary>
    public async Task<SummaryModel?> GetsummaryForLocation(SummaryModel model,int locationId)
    {
        // The location ID goes into the path as its plain integer text.
        var response = await httpClient.GetAsync($"/api/summary/refresh/{locationId}");
        if (!response.IsSuccessStatusCode)
            return null;
        var dto = await response.Content.ReadFromJsonAsync<SummaryModelDTO>();
        if (dto != null)
        {
            // TotalCash, CashAtBank and CashAtHand are set to 0 whatever the response holds, so a
            // model reused after the all-locations call loses those earlier figures.
            model.TotalCash = 0;
            model.CashAtBank = 0;
            model.CashAtHand = 0;
            model.CreditorCount = dto.CreditorCount;
            model.CustomerCount = dto.CustomerCount;
            model.CustomerDeposits = dto.CustomerDeposits;
            model.ItemsCount = dto.ItemsCount;
            model.PendingSales = dto.PendingSales;
            model.StockValueAtCost = dto.StockValueAtCost;
            model.StockValueAtSale = dto.StockValueAtSale;
            model.ThisMonthSales = dto.ThisMonthSales;
            model.ThisYearSales = dto.ThisYearSales;
            model.ThisWeekSales = dto.ThisWeekSales;
            model.TodayCollections = dto.TodayCollections;
            model.TodayCredits = dto.TodayCredits;
            model.TodayMargin = dto.TodayMargin;
            model.UnpaidPurchases = dto.UnpaidPurchases;
            // Entries are appended without clearing, as in the all-locations method. A model
            // refreshed repeatedly therefore accumulates repeated entries unless the caller clears
            // it.
            foreach (var tx in dto.RecentTransactions)
            {
                model.RecentTransactions.Add(new Core.Receipt(tx.AssociatedUser, ClientApiRepository.AllById[tx.CustomerId], CashAccountApiRepository.AllById[tx.AccountId],
                BusinessLocationApiRepository.AllById[tx.LocationId], null, 0)
                {
                    TotalAmount = tx.TotalAmount,
                    Created = tx.Created,
                    Explanation = tx.Explanation,
                    ID = tx.ID,
                    Location = (IBusinessLocation?)BusinessLocationApiRepository.AllById[tx.LocationId],
                    sessionID = tx.SessionId,
                    TransactionDate = tx.TransactionDate,
                    Saved = true
                });
            }
            foreach (var item in dto.TopPerformingProductGroup)
            {
                model.TopPerformingProductGroup.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingCustomer)
            {
                model.TopPerformingCustomer.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.StockValueByLocation)
            {
                // Each header is used as a key into BusinessLocationApiRepository.AllById, so
                // every location the service reports must be known to that lookup. For example, a
                // header equal to a location's ID becomes that location's Name.
                model.StockValueByLocation.Add(new SummaryItem(BusinessLocationApiRepository.AllById[item.Header].Name, item.Value));
            }
            foreach (var item in dto.ThisMonthSalesByDate)
            {
                model.ThisMonthSalesByDate.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.ThisYearSalesByMonth)
            {
                model.ThisYearSalesByMonth.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.ThisWeekSalesByDay)
            {
                model.ThisWeekSalesByDay.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingday)
            {
                model.TopPerformingday.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingExpense)
            {
                model.TopPerformingExpense.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingHour)
            {
                model.TopPerformingHour.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingMonth)
            {
                model.TopPerformingMonth.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingProductByAmount)
            {
                model.TopPerformingProductByAmount.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingProductByQuantity)
            {
                model.TopPerformingProductByQuantity.Add(new SummaryItem(item.Header, item.Value));
            }
            foreach (var item in dto.TopPerformingSalesperson)
            {
                model.TopPerformingSalesperson.Add(new SummaryItem(item.Header, item.Value));
            }
            // Returns the caller's own model, not a new instance, so once the result has been
            // checked for null the caller can keep using the object it passed in.
            return model;
        }
        else
            return null;
    }
}
