/*
 * Loads clients from the /api/client endpoints into process-wide static caches, and offers search
 * plus create, read, update and delete calls over the same HTTP client. RefreshAsync maps each
 * ClientDTO to a Core.Client and resolves its copayer from CopayerApiRepository.All, so copayers
 * should be refreshed first or Copayer stays null. RefreshAsync also fixes the default client that
 * the Default property returns. SearchClientsAsync only reads the cached list. The single-item
 * calls neither read nor update the caches.
 */
using System.ComponentModel;
using System.Net.Http.Json;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;

namespace Fensatix.ApiDataAccess.Transactions
{
    public class ClientApiRepository : ApiRepository<Core.Client>
    {
        public ClientApiRepository(HttpClient http) : base(http)
        {
        }

        /// <summary>
        /// Static, so every instance and caller shares one list; as a BindingList it raises change
        /// notifications to bound controls when RefreshAsync clears and refills it.
        /// </summary>
        private static readonly BindingList<Core.Client> all = new();
        private static readonly Dictionary<int, Core.Client> allById = [];
        /// <summary>
        /// Only RefreshAsync assigns this, and never to null, so a default found once survives
        /// later refreshes that do not name a new one.
        /// </summary>
        private static Core.Client defaultClient;
        private static int defaultClientID = 0;

        /// <summary>
        /// Resolves in order: the stored default client, then the cached client whose ID is
        /// defaultClientID (0 until a default is fetched), then the first cached client; if all are
        /// absent and the list is empty, First throws InvalidOperationException.
        /// </summary>
        public static Core.Client Default
        {
            get
            {
                if (defaultClient != null)
                {
                    return defaultClient;
                }
                allById.TryGetValue(defaultClientID, out var result);

                if (result != null)
                {
                    return allById[defaultClientID];
                }
                else
                {
                    return all.First();
                }
            }
        }

        public static BindingList<Core.Client> All => all;
        public static Dictionary<int, Core.Client> AllById => allById;

        /// <summary>
        /// A failed first request returns an empty sequence and leaves the caches and the default
        /// untouched; otherwise the returned list holds the same instances now in All and AllById.
        /// </summary>
        public async Task<IEnumerable<Core.Client>> RefreshAsync()
        {
            var response = await _http.GetAsync($"/api/client");

            if (!response.IsSuccessStatusCode)
            {
                return [];
            }

            // A null body counts as an empty list, which then empties both caches below.
            var clients = await response.Content.ReadFromJsonAsync<List<DTO.Transactions.ClientDTO>>() ?? [];

            var list = new List<Core.Client>();

            foreach (var item in clients)
            {
                // CopayerId 0 means no copayer; a nonzero ID missing from the copayer cache also
                // gives null.
                list.Add(new(item.FirstName,
                    item.AssociatedUser,
                    item.OtherNames
                    )
                {
                    Copayer = item.CopayerId == 0 ? null : CopayerApiRepository.All.Where(x => x.ID == item.CopayerId).FirstOrDefault(),
                    CreditLimit = item.CreditLimit,
                    Email = item.Email,
                    Address = item.Address,
                    Phone = item.Phone,
                    Country = item.Country,
                    City = item.City,
                    OpeningBalance = item.OpeningBalance,
                    IsInactive = item.IsInactive,
                    Created = item.Created,
                    ID = item.ID,
                    CurrentBalance = item.CurrentBalance
                }); ;
            }

            // Try to get default client from server
            var defaultResponse = await _http.GetAsync($"/api/client/default");
            // A readable default sets both the ID and a separately built instance, so Default
            // returns an object distinct from the matching entry in All. If the request fails, the
            // first fetched client becomes the default; if nothing was fetched either, the
            // previous default stays.
            if (defaultResponse.IsSuccessStatusCode)
            {
                var defaultItem = await defaultResponse.Content.ReadFromJsonAsync<DTO.Transactions.ClientDTO>();
                if (defaultItem != null)
                {
                    defaultClientID = defaultItem.ID;
                    defaultClient = new(
                        defaultItem.FirstName,
                        defaultItem.AssociatedUser,
                        defaultItem.OtherNames
                    )
                    {
                        Copayer = defaultItem.CopayerId == 0 ? null : CopayerApiRepository.All.Where(x => x.ID == defaultItem.CopayerId).FirstOrDefault(),
                        CreditLimit = defaultItem.CreditLimit,
                        Email = defaultItem.Email,
                        Address = defaultItem.Address,
                        Phone = defaultItem.Phone,
                        Country = defaultItem.Country,
                        City = defaultItem.City,
                        OpeningBalance = defaultItem.OpeningBalance,
                        IsInactive = defaultItem.IsInactive,
                        Created = defaultItem.Created,
                        ID = defaultItem.ID,
                        CurrentBalance = defaultItem.CurrentBalance
                    };
                }
            }
            else if (list.Count != 0)
            {
                defaultClient = list.First();
            }

            // Clearing waits until both requests have finished, so readers see the old clients up
            // to this point.
            All.Clear();
            // Update local caches
            AllById.Clear();
            foreach (var client in list)
            {
                All.Add(client);
                // The indexer lets a repeated ID overwrite the earlier client in AllById while All
                // keeps both.
                AllById[client.ID] = client;
            }

            return list;
        }

        /// <summary>
        /// Filters the cached clients in memory and returns a completed task; blank input yields
        /// nothing, and so does any search before the first refresh.
        /// </summary>
        public static Task<IEnumerable<Core.Client>> SearchClientsAsync(string searchTerm)
        {
            if (string.IsNullOrWhiteSpace(searchTerm))
                return Task.FromResult(Enumerable.Empty<Core.Client>());

            var filteredClients = Array.Empty<Core.Client>().AsEnumerable();
            // Splits on single spaces, so "ann  555" gives an empty middle term that the loop
            // skips; input with no space takes the single-term branch.
            var searchTerms = Strings.Split(searchTerm, " ");
            if (searchTerms.Length == 1)
            {
                // A single term matches the name ignoring case, or the phone or email by
                // case-sensitive ordinal Contains; Union keeps a client that matches several
                // fields only once.
                filteredClients = filteredClients.Union(all.Where(x => x.Name.Contains(searchTerm, StringComparison.OrdinalIgnoreCase))).ToList();
                // Also search by phone
                filteredClients = filteredClients.Union(all.Where(x => !string.IsNullOrWhiteSpace(x.Phone) &&
                    x.Phone.Contains(searchTerm))).ToList();
                // Also search by email
                filteredClients = filteredClients.Union(all.Where(x => !string.IsNullOrWhiteSpace(x.Email) &&
                    x.Email.Contains(searchTerm))).ToList();
                return Task.FromResult(filteredClients);
            }
            else
            {
                // With several terms, each term must match somewhere: phone containing it, or name
                // or email containing it ignoring case. Each Intersect narrows the survivors. For
                // "ann 555", a client named Ann with phone 555-0100 stays, while an Ann with no
                // 555 anywhere drops out.
                filteredClients = all.ToList();
                for (int i = 0; i < searchTerms.Length; i++)
                {
                    if (!string.IsNullOrWhiteSpace(searchTerms[i]))
                    {
                        var currentVar = searchTerms[i];
                        var values = filteredClients.Where(y =>
                        !string.IsNullOrWhiteSpace(y.Phone) && y.Phone.Contains(currentVar) ||
                        y.Name.ToLower().Contains(currentVar.ToLower()) ||
                        !string.IsNullOrWhiteSpace(y.Email) && y.Email.ToLower().Contains(currentVar.ToLower())).ToList();
                        filteredClients = filteredClients.Intersect(values).ToList();
                    }
                }
            }
            return Task.FromResult(filteredClients);
        }
        /// <summary>
        /// Reports the HTTP status only; the deleted client stays in All and AllById until the next
        /// refresh.
        /// </summary>
        public override async Task<FensatixResponse> DeleteAsync(int id)
        {
            var response = await _http.DeleteAsync($"/api/client/{id}");
            if (response.IsSuccessStatusCode)
            {
                return FensatixResponse.Success;
            }
            else
            {
                return FensatixResponse.Failure;
            }
        }

        /// <summary>
        /// Returns null for a failed status or an empty body; the new instance is not placed in the
        /// caches.
        /// </summary>
        public override async Task<Core.Client?> RetrieveAsync(int id)
        {
            var response = await _http.GetAsync($"/api/client/{id}");
            if (response.IsSuccessStatusCode)
            {
                var clientDto = await response.Content.ReadFromJsonAsync<DTO.Transactions.ClientDTO>();
                if (clientDto != null)
                {
                    var client = new Core.Client(clientDto.FirstName, clientDto.AssociatedUser, clientDto.OtherNames)
                    {
                        Copayer = clientDto.CopayerId == 0 ? null : CopayerApiRepository.All.Where(x => x.ID == clientDto.CopayerId).FirstOrDefault(),
                        CreditLimit = clientDto.CreditLimit,
                        Email = clientDto.Email,
                        Address = clientDto.Address,
                        Phone = clientDto.Phone,
                        Country = clientDto.Country,
                        City = clientDto.City,
                        OpeningBalance = clientDto.OpeningBalance,
                        CurrentBalance = clientDto.CurrentBalance,
                        IsInactive = clientDto.IsInactive,
                        Created = clientDto.Created,
                        ID = clientDto.ID
                    };
                    return client;
                }
            }
            return null;
        }

        /// <summary>
        /// AssociatedUserName is read from ApplicationUserApiRepository.AllById, so that cache must
        /// hold the entity's AssociatedUser or the indexer throws KeyNotFoundException before any
        /// request. LastVisit is stamped with local time.
        /// </summary>
        public override async Task<FensatixResponse> SaveAsync(Core.Client entity)
        {
            var item = new DTO.Transactions.ClientDTO()
            {
                ID = entity.ID,
                FirstName = entity.FirstName,
                OtherNames = entity.OtherNames,
                IsInactive = entity.IsInactive,
                AccountNumber = entity.AccountNumber,
                OpeningBalance = entity.OpeningBalance,
                CurrentBalance = entity.CurrentBalance,
                Address = entity.Address,
                AssociatedUser = entity.AssociatedUser,
                City = entity.City,
                CopayerId = entity.Copayer == null ? 0 : entity.Copayer.ID,
                CopayerName = entity.Copayer?.Name,
                Country = entity.Country,
                Created = entity.Created,
                CreditLimit = entity.CreditLimit,
                AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
                Email = entity.Email,
                LastVisit = DateTime.Now,
                Phone = entity.Phone,
            };

            var response = await _http.PostAsJsonAsync("/api/client", item);
            if (response.IsSuccessStatusCode)
            {
                // Update the entity's ID and Created from the server response
                var savedItem = await response.Content.ReadFromJsonAsync<DTO.Transactions.ClientDTO>();
                // A success status with a null body still returns Failure; otherwise the server's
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
        /// PUT; the response body is ignored and the caches are not updated.
        /// </summary>
        public override async Task<FensatixResponse> UpdateAsync(Core.Client entity)
        {
            var item = new DTO.Transactions.ClientDTO()
            {
                ID = entity.ID,
                FirstName = entity.FirstName,
                OtherNames = entity.OtherNames,
                IsInactive = entity.IsInactive,
                AccountNumber = entity.AccountNumber,
                OpeningBalance = entity.OpeningBalance,
                CurrentBalance = entity.CurrentBalance,
                Address = entity.Address,
                AssociatedUser = entity.AssociatedUser,
                City = entity.City,
                CopayerId = entity.Copayer == null ? 0 : entity.Copayer.ID,
                CopayerName = entity.Copayer?.Name,
                Country = entity.Country,
                Created = entity.Created,
                CreditLimit = entity.CreditLimit,
                AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
                Email = entity.Email,
                LastVisit = DateTime.Now,
                Phone = entity.Phone,
            };

            var response = await _http.PutAsJsonAsync($"/api/client/{entity.ID}", item);
            return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
        }
    }
}
