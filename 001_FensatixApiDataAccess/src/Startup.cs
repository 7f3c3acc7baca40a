/*
 * Refreshes locally held data by calling each API-backed repository in turn, reporting a progress
 * message before each group. Every repository is built on the shared ApiClientProvider.HttpClient,
 * and each refresh is awaited before the next one starts.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading.Tasks;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Monetary;

namespace Fensatix.ApiDataAccess
{
    public class Startup
    {
        /// <summary>
        /// progress is dereferenced before any refresh, so it must be non-null; an exception from
        /// any refresh skips all later ones.
        /// </summary>
        public static async Task CacheDataAsync(IProgress<string> progress)
        {
            {
                const string message = "caching data: ";

                progress.Report(message + "clients...");
                await new ClientApiRepository(ApiClientProvider.HttpClient).RefreshAsync();

                progress.Report(message + "products...");
                // Item groups are refreshed before products.
                await new ItemGroupApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();
                await new ProductApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();

                progress.Report(message + "inventory...");
                await new ShelfLocationApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();
                await new InventoryApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();
                await new ServiceApiRepository(ApiClientProvider.HttpClient).RefreshAsync();

                progress.Report(message + "other items...");
                await new ExpenseApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();

                // Suppliers and cash accounts get no message of their own, so they are reported
                // under "other items...".
                await new SupplierApiRepository(ApiClientProvider.HttpClient).RefreshAsync();
                await new CashAccountApiRepository(ApiClientProvider.HttpClient).RefreshAsync();
            }
        }
    }
}
