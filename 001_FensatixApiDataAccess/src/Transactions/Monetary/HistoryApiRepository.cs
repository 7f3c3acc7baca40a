/*
 * Fetches paged transaction history for a client or a supplier from the server's history
 * endpoints, returning the deserialized TransactionHistoryItem list without further mapping. Both
 * methods share the HttpClient given to the constructor. Each returns null when the status is not
 * successful or the body deserializes to null.
 */
using System.Net.Http.Json;
using Fensatix.DTO;

namespace Fensatix.ApiDataAccess.Transactions.Monetary;

public class HistoryApiRepository
{
    private readonly HttpClient _http;
    public HistoryApiRepository(HttpClient _http)
    {
        this._http = _http;
    }

    /// <summary>
    /// pageNumber and pageSize are placed into the query unchanged, with no range checks, so paging
    /// details such as which number is the first page are decided by the server.
    /// </summary>
    public async Task<List<TransactionHistoryItem>?> GetCustomerTransactionHistoryAsync(int clientId, int pageNumber, int pageSize)
    {
        var response = await _http.GetAsync($"/api/history/client?clientId={clientId}&pagenumber={pageNumber}&pagesize={pageSize}");

        if (response.IsSuccessStatusCode)
        {
            var results = await response.Content.ReadFromJsonAsync<List<TransactionHistoryItem>>();

            if (results is not null)
            {
                return results;
            }
        }

        return null;
    }

    /// <summary>
    /// Follows the client method exactly but calls the supplier endpoint with a supplierId
    /// parameter.
    /// </summary>
    public async Task<List<TransactionHistoryItem>?> GetSupplierTransactionHistoryAsync(int supplierId, int pageNumber, int pageSize)
    {
        var response = await _http.GetAsync($"/api/history/supplier?supplierId={supplierId}&pagenumber={pageNumber}&pagesize={pageSize}");

        if (response.IsSuccessStatusCode)
        {
            var results = await response.Content.ReadFromJsonAsync<List<TransactionHistoryItem>>();

            if (results is not null)
            {
                return results;
            }
        }

        return null;
    }
}
