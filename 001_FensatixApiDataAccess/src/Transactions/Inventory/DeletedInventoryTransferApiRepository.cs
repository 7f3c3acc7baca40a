using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.Core;
using Fensatix.Core.MyBin;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Recycle-bin access for deleted inventory transfers, through the shared client. Each is
    /// listed under the ID it had before it was deleted; restoring one brings it back under that
    /// ID, with its stock moved between the locations again.
    /// </summary>
    public class DeletedInventoryTransferApiRepository
    {
        /// <summary>
        /// A refusal (the stock is no longer there, or something the document names is gone)
        /// comes back as a failure carrying the server's reason.
        /// </summary>
        public static async Task<FensatixResponse> RestoreAsync(int id)
        {
            var response = await ApiClientProvider.HttpClient.PostAsync($"/api/deletedinventorytransfer/{id}/restore", null);
            return response.IsSuccessStatusCode ? FensatixResponse.Success : new FensatixResponse(false, response.ReasonPhrase ?? "failed!");
        }
        public static async Task<FensatixResponse> DeleteAsync(DeletedInventoryTransfer returnsOut)
        {
            var response = await ApiClientProvider.HttpClient.DeleteAsync($"/api/deletedinventorytransfer/{returnsOut.ID}");
            return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
        }

        /// <summary>
        /// Last deleted first. Each call returns a new list, empty when the request fails, so
        /// callers can add it to a view without a null check.
        /// </summary>
        public static async Task<List<DeletedInventoryTransfer>> GetAllAsync()
        {
            var response = await ApiClientProvider.HttpClient.GetAsync("/api/deletedinventorytransfer");
            if (!response.IsSuccessStatusCode)
                return [];
            return await response.Content.ReadFromJsonAsync<List<DeletedInventoryTransfer>>() ?? [];
        }
    }
}
