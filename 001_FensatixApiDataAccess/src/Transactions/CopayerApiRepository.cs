using System.ComponentModel;
using System.Data;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using Fensatix.DTO.Transactions;

namespace Fensatix.ApiDataAccess.Transactions
{
    /// <summary>
    /// Copayer repository with static caches shared by every instance; ClientApiRepository resolves
    /// client copayers from All, so refresh this first.
    /// </summary>
    public class CopayerApiRepository(HttpClient http) : ApiRepository<Core.Copayer>(http)
    {
        public static BindingList<Core.Copayer> All => all;

        /// <summary>
        /// Dictionary of all copayers, keyed by ID.
        /// </summary>
        public static Dictionary<int, Core.Copayer> AllById => allById;

        /// <summary>
        /// Sends nothing and always reports success.
        /// </summary>
        public Task<FensatixResponse> AddItemsCovered(IEnumerable<Copayment> items, Core.Copayer copayer)
        {
            return Task.FromResult(new FensatixResponse(true, "Success"));
        }

        /// <summary>
        /// Gets the data from the API and refreshes the local cache of copayers
        /// </summary>
        public async Task<IEnumerable<Core.Copayer>> RefreshAsync()
        {
            var response = await _http.GetAsync($"/api/copayer");
            if (!response.IsSuccessStatusCode)
            {
                return [];
            }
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

            // Cleared only after the full list is built, so a deserialisation failure keeps the
            // old cache.
            All.Clear();
            AllById.Clear();
            foreach (var copayer in list)
            {
                All.Add(copayer);
                // Indexer assignment keeps the last copayer for a duplicate ID instead of
                // throwing.
                AllById[copayer.ID] = copayer;
            }

            return list;
        }


        /// <summary>
        /// These three return an empty table without calling the server.
        /// </summary>
        public Task<DataTable> GetItemsCovered(Core.Copayer copayer)
        {
            return Task.FromResult(new DataTable());
        }

        public Task<DataTable> GetRecentTransactions(Core.Copayer copayer)
        {
            return Task.FromResult(new DataTable());
        }

        public Task<DataTable> GetAllTransactions(Core.Copayer copayer)
        {
            return Task.FromResult(new DataTable());
        }

        /// <summary>
        /// Does not remove the copayer from the static caches, and clients still referencing it
        /// keep the object.
        /// </summary>
        public override async Task<FensatixResponse> DeleteAsync(int id)
        {
            var response = await _http.DeleteAsync($"/api/copayer/{id}");
            return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
        }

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
        /// Creates via POST and copies the server's ID and Created onto the entity; an empty body
        /// counts as Failure.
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
        /// Same DTO as SaveAsync, including the empty ItemsCovered list, sent via PUT to the
        /// entity's ID.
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
        /// Declared after use; static initialisers run before any static member is accessed, so the
        /// order here is harmless.
        /// </summary>
        private static readonly BindingList<Core.Copayer> all = [];
        private static readonly Dictionary<int, Core.Copayer> allById = [];
    }
}
