using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.Core;
using Fensatix.Core.MyBin;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Recycle-bin access for deleted customer returns, through the shared client. Each is listed
    /// under the ID it had before it was deleted; restoring one brings it back under that ID, with
    /// its stock taken back in again.
    /// </summary>
    public class DeletedReturnsInApiRepository
    {
        /// <summary>
        /// A refusal (the stock is no longer there, or something the document names is gone)
        /// comes back as a failure carrying the server's reason.
        /// </summary>
        public static async Task<FensatixResponse> RestoreAsync(int id)
        {
            var response = await ApiClientProvider.HttpClient.PostAsync($"/api/deletedreturnsin/{id}/restore", null);
            return response.IsSuccessStatusCode ? FensatixResponse.Success : new FensatixResponse(false, response.ReasonPhrase ?? "failed!");
        }
        public static async Task<FensatixResponse> DeleteAsync(DeletedReturnsIn returnsOut)
        {
            var response = await ApiClientProvider.HttpClient.DeleteAsync($"/api/deletedreturnsin/{returnsOut.ID}");
            return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
        }

        /// <summary>
        /// Last deleted first. Each call returns a new list, empty when the request fails, so
        /// callers can add it to a view without a null check.
        /// </summary>
        public static async Task<List<DeletedReturnsIn>> GetAllAsync()
        {
            var response = await ApiClientProvider.HttpClient.GetAsync("/api/deletedreturnsin");
            if (!response.IsSuccessStatusCode)
                return [];
            return await response.Content.ReadFromJsonAsync<List<DeletedReturnsIn>>() ?? [];
        }
    }
}
