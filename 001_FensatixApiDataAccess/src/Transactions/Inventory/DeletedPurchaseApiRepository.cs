using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.Core;
using Fensatix.Core.MyBin;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Recycle-bin access for deleted purchases, through the shared client. Each is listed under
    /// the ID it had before it was deleted; restoring one brings it back under that ID, with its
    /// stock taken in again.
    /// </summary>
    public class DeletedPurchaseApiRepository
    {
        /// <summary>
        /// A refusal (the stock is no longer there, or something the document names is gone)
        /// comes back as a failure carrying the server's reason.
        /// </summary>
        public static async Task<FensatixResponse> RestoreAsync(int id)
        {
            var response = await ApiClientProvider.HttpClient.PostAsync($"/api/deletedpurchase/{id}/restore", null);
            return response.IsSuccessStatusCode ? FensatixResponse.Success : new FensatixResponse(false, response.ReasonPhrase ?? "failed!");
        }
        public static async Task<FensatixResponse> DeleteAsync(DeletedPurchase returnsOut)
        {
            var response = await ApiClientProvider.HttpClient.DeleteAsync($"/api/deletedpurchase/{returnsOut.ID}");
            return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
        }

        /// <summary>
        /// Last deleted first. Each call returns a new list, empty when the request fails, so
        /// callers can add it to a view without a null check.
        /// </summary>
        public static async Task<List<DeletedPurchase>> GetAllAsync()
        {
            var response = await ApiClientProvider.HttpClient.GetAsync("/api/deletedpurchase");
            if (!response.IsSuccessStatusCode)
                return [];
            return await response.Content.ReadFromJsonAsync<List<DeletedPurchase>>() ?? [];
        }
    }
}
