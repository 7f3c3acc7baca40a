using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.Core;
using Fensatix.Core.MyBin;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Recycle-bin access for deleted sales, through the shared client. Each is listed under the ID
    /// it had before it was deleted; restoring one brings it back under that ID, with its stock
    /// taken out again.
    /// </summary>
    public class DeletedSaleApiRepository
    {
        /// <summary>
        /// A refusal (the stock is no longer there, or something the document names is gone)
        /// comes back as a failure carrying the server's reason.
        /// </summary>
        public static async Task<FensatixResponse> RestoreAsync(int id)
        {
            var response = await ApiClientProvider.HttpClient.PostAsync($"/api/deletedsale/{id}/restore", null);
            return response.IsSuccessStatusCode ? FensatixResponse.Success : new FensatixResponse(false, response.ReasonPhrase ?? "failed!");
        }
        public static async Task<FensatixResponse> DeleteAsync(DeletedSale returnsOut)
        {
            var response = await ApiClientProvider.HttpClient.DeleteAsync($"/api/deletedsale/{returnsOut.ID}");
            return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
        }

        /// <summary>
        /// Last deleted first. Each call returns a new list, empty when the request fails, so
        /// callers can add it to a view without a null check.
        /// </summary>
        public static async Task<List<DeletedSale>> GetAllAsync()
        {
            var response = await ApiClientProvider.HttpClient.GetAsync("/api/deletedsale");
            if (!response.IsSuccessStatusCode)
                return [];
            return await response.Content.ReadFromJsonAsync<List<DeletedSale>>() ?? [];
        }
    }
}
