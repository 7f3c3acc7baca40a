/*
 * Wraps the /api/copayer endpoints. RefreshAsync rebuilds the static copayer caches that
 * ClientApiRepository also reads to attach copayers to clients. The single-item calls create,
 * read, update and delete copayers without touching those caches. Coverage is kept apart from the
 * copayer record: AddItemsCovered posts items with their percentages, and GetItemsCovered reads
 * them back as a DataTable. Both transaction listings share one private helper that turns the
 * server's list into a DataTable; the recent view is limited by a page size.
 */
using System.ComponentModel;
using System.Data;
using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using Fensatix.DTO.InventoryManagement;
using Fensatix.DTO.Transactions;

namespace Fensatix.ApiDataAccess.Transactions
{
    /// <summary>
    /// The HttpClient from the primary constructor goes to the base class, and the methods reach it
    /// as _http.
    /// </summary>
    public class CopayerApiRepository(HttpClient http) : ApiRepository<Core.Copayer>(http)
    {
        public static BindingList<Core.Copayer> All => all;

        /// <summary>
        /// Dictionary of all copayers, keyed by ID.
        /// </summary>
        public static Dictionary<int, Core.Copayer> AllById => allById;

        /// <summary>
        /// Replaces what the copayer covers with these items, each sent as its type name and ID
        /// (a product or a service) with its percentage. A refusal carries the server's reason.
        /// </summary>
        public async Task<FensatixResponse> AddItemsCovered(IEnumerable<Copayment> items, Core.Copayer copayer)
        {
            // Each element serializes as an object with Item and PercentageCovered members. Type
            // is the full type name of ServiceDTO for a Core.Service and of ProductDTO for
            // anything else. A null Item still throws NullReferenceException, because the
            // null-forgiving operator only silences the compiler.
            var body = items.Select(x => new
            {
                Item = new SaleableDTO
                {
                    ID = x.Item!.ID,
                    Type = x.Item is Core.Service ? typeof(ServiceDTO).ToString() : typeof(ProductDTO).ToString(),
                },
                x.PercentageCovered
            }).ToList();

            var response = await _http.PostAsJsonAsync($"/api/copayer/{copayer.ID}/itemscovered", body);
            // A null ReasonPhrase falls back to "failed!".
            return response.IsSuccessStatusCode ? FensatixResponse.Success : new FensatixResponse(false, response.ReasonPhrase ?? "failed!");
        }

        /// <summary>
        /// Gets the data from the API and refreshes the local cache of copayers
        /// </summary>
        public async Task<IEnumerable<Core.Copayer>> RefreshAsync()
        {
            // A failed request returns an empty sequence and leaves both caches as they were.
            var response = await _http.GetAsync($"/api/copayer");
            if (!response.IsSuccessStatusCode)
            {
                return [];
            }
            // A null body counts as an empty list and so empties the caches below.
            var copayers = await response.Content.ReadFromJsonAsync<List<CopayerDTO>>() ?? [];
            List<Core.Copayer> list = [];

            foreach (var item in copayers)
            {
                list.Add(new(
                    item.Name,
                    item.CurrentBalance,
                    item.AssociatedUser)
                {
                    Contact = item.Contact,
                    Email = item.Email,
                    Phone = item.Phone,
                    OpeningBalance = item.OpeningBalance,
                    Address = item.Address,
                    IsInactive = item.IsInactive,
                    ID = item.ID
                });
            }

            // The caches are cleared and refilled in place, so anything bound to the BindingList
            // sees the change. A repeated ID leaves both copayers in All but only the later one in
            // AllById.
            All.Clear();
            AllById.Clear();
            foreach (var copayer in list)
            {
                All.Add(copayer);
                AllById[copayer.ID] = copayer;
            }

            return list;
        }


        /// <summary>
        /// One row for each covered item, with the columns "Name", "Type" ("Product" or
        /// "Service") and "PercentageCovered". A failed request gives an empty table.
        /// </summary>
        public async Task<DataTable> GetItemsCovered(Core.Copayer copayer)
        {
            // On failure the table comes back with no columns at all, not just with no rows.
            var table = new DataTable();
            var response = await _http.GetAsync($"/api/copayer/{copayer.ID}/itemscovered");
            if (!response.IsSuccessStatusCode)
                return table;

            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Type", typeof(string));
            table.Columns.Add("PercentageCovered", typeof(decimal));
            // Reads raw JSON elements by camelCase property names: a missing property makes
            // GetProperty throw KeyNotFoundException, and a null body gives a table with columns
            // but no rows.
            foreach (var item in await response.Content.ReadFromJsonAsync<List<JsonElement>>() ?? [])
            {
                table.Rows.Add(item.GetProperty("name").GetString(), item.GetProperty("type").GetString(), item.GetProperty("percentageCovered").GetDecimal());
            }
            return table;
        }

        /// <summary>
        /// The newest RecentCount transactions of the clients the copayer covers.
        /// </summary>
        public Task<DataTable> GetRecentTransactions(Core.Copayer copayer)
        {
            // Requests page 1 with a page size of RecentCount, which is 20.
            return GetTransactionsAsync($"/api/copayer/{copayer.ID}/transactions?pageNumber=1&pageSize={RecentCount}");
        }

        /// <summary>
        /// Every transaction of the clients the copayer covers.
        /// </summary>
        public Task<DataTable> GetAllTransactions(Core.Copayer copayer)
        {
            // Sends no paging parameters, so the result holds whatever the server returns without
            // them.
            return GetTransactionsAsync($"/api/copayer/{copayer.ID}/transactions");
        }

        private const int RecentCount = 20;

        /// <summary>
        /// Sales, returns, receipts and payments newest first, one row each with the columns named
        /// as the transaction members they hold ("ID", "TypeName", "TransactionDate", "Party",
        /// "TotalAmount", "TransactionStatus", "LocationName", "AssociatedUserName"); the party is
        /// the client. A failed request gives an empty table.
        /// </summary>
        private async Task<DataTable> GetTransactionsAsync(string route)
        {
            var table = new DataTable();
            var response = await _http.GetAsync(route);
            if (!response.IsSuccessStatusCode)
                return table;

            // Rows.Add fills cells by position, so this column order must match the argument order
            // in the loop below.
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("TypeName", typeof(string));
            table.Columns.Add("TransactionDate", typeof(DateTime));
            table.Columns.Add("Party", typeof(string));
            table.Columns.Add("TotalAmount", typeof(decimal));
            table.Columns.Add("TransactionStatus", typeof(string));
            table.Columns.Add("LocationName", typeof(string));
            table.Columns.Add("AssociatedUserName", typeof(string));
            foreach (var x in await response.Content.ReadFromJsonAsync<List<MinimalBusinessTransaction>>() ?? [])
            {
                table.Rows.Add(x.ID, x.TypeName, x.TransactionDate, x.Party, x.TotalAmount, x.TransactionStatus, x.LocationName, x.AssociatedUserName);
            }
            return table;
        }

        /// <summary>
        /// Reports the status only; the copayer stays in the caches until the next refresh.
        /// </summary>
        public override async Task<FensatixResponse> DeleteAsync(int id)
        {
            var response = await _http.DeleteAsync($"/api/copayer/{id}");
            return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
        }

        /// <summary>
        /// Returns null for a failed status or an empty body; the new instance is not added to the
        /// caches.
        /// </summary>
        public override async Task<Core.Copayer?> RetrieveAsync(int id)
        {
            var response = await _http.GetAsync($"/api/copayer/{id}");
            if (!response.IsSuccessStatusCode) return null;
            var copayerDto = await response.Content.ReadFromJsonAsync<CopayerDTO>();
            if (copayerDto is null) return null;
            var copayer = new Core.Copayer(
                copayerDto.Name,
                copayerDto.CurrentBalance,
                copayerDto.AssociatedUser)
            {
                Contact = copayerDto.Contact,
                Email = copayerDto.Email,
                Phone = copayerDto.Phone,
                OpeningBalance = copayerDto.OpeningBalance,
                Address = copayerDto.Address,
                IsInactive = copayerDto.IsInactive,
                ID = copayerDto.ID
            };
            return copayer;
        }

        /// <summary>
        /// Posts an empty ItemsCovered list; covered items are posted by AddItemsCovered instead.
        /// The AssociatedUser must be present in ApplicationUserApiRepository.AllById, or the
        /// indexer throws before any request is sent.
        /// </summary>
        public override async Task<FensatixResponse> SaveAsync(Core.Copayer entity)
        {
            var item = new CopayerDTO
            {
                Address = entity.Address,
                AssociatedUser = entity.AssociatedUser,
                AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
                Contact = entity.Contact,
                Email = entity.Email,
                Phone = entity.Phone,
                OpeningBalance = entity.OpeningBalance,
                Created = entity.Created,
                CurrentBalance = entity.CurrentBalance,
                ID = entity.ID,
                IsInactive = entity.IsInactive,
                Name = entity.Name,
                ItemsCovered = new List<Fensatix.Core.DTO.Transactions.CopaymentDto>()
            };

            var response = await _http.PostAsJsonAsync("/api/copayer", item);
            if (response.IsSuccessStatusCode)
            {
                var savedItem = await response.Content.ReadFromJsonAsync<CopayerDTO>();
                // A success status with a null body still yields Failure; otherwise the server's
                // ID and Created overwrite the entity's.
                if (savedItem != null)
                {
                    entity.ID = savedItem.ID;
                    entity.Created = savedItem.Created;
                    return FensatixResponse.Success;
                }
            }
            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Builds the same DTO as SaveAsync, with the same user-cache precondition, and sends it by
        /// PUT to the entity's ID; the response body is not read.
        /// </summary>
        public override async Task<FensatixResponse> UpdateAsync(Core.Copayer entity)
        {
            var item = new CopayerDTO
            {
                Address = entity.Address,
                AssociatedUser = entity.AssociatedUser,
                AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
                Contact = entity.Contact,
                Email = entity.Email,
                Phone = entity.Phone,
                OpeningBalance = entity.OpeningBalance,
                Created = entity.Created,
                CurrentBalance = entity.CurrentBalance,
                ID = entity.ID,
                IsInactive = entity.IsInactive,
                Name = entity.Name,
                ItemsCovered = new List<Fensatix.Core.DTO.Transactions.CopaymentDto>()
            };

            var response = await _http.PutAsJsonAsync($"/api/copayer/{entity.ID}", item);
            return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
        }

        /// <summary>
        /// Static and shared by every instance and by ClientApiRepository's copayer lookups; only
        /// RefreshAsync fills them.
        /// </summary>
        private static readonly BindingList<Core.Copayer> all = [];
        private static readonly Dictionary<int, Core.Copayer> allById = [];
    }
}
