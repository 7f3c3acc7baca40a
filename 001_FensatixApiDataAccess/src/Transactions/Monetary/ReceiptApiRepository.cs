/*
 * Maps receipts between the domain Receipt and ReceiptDto and moves them over HTTP to the receipt
 * endpoints of a web service, using the HttpClient the base ApiRepository holds as _http. Every
 * route is relative, so the client needs a BaseAddress. Delete, Save and Update turn the HTTP
 * status into FensatixResponse.Success or Failure, while reads return null on a non-success status
 * or an empty body. Incoming DTOs carry only IDs for the customer, cash account and location.
 * These are resolved through the static AllById lookups of ClientApiRepository,
 * CashAccountApiRepository and BusinessLocationApiRepository, so those lookups must already hold
 * entries for the referenced IDs before a receipt is read.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using Fensatix.DTO.Base;
using Fensatix.DTO.Transactions.Monetary;

namespace Fensatix.ApiDataAccess.Transactions.Monetary;

public class ReceiptApiRepository : ApiRepository<Receipt>
{
    public ReceiptApiRepository(HttpClient client) : base(client)
    {
    }

    /// <summary>
    /// The response body is ignored, and only the status code decides the result.
    /// </summary>
    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/receipt/{id}");
        if (response.IsSuccessStatusCode)
            return FensatixResponse.Success;
        else
            return FensatixResponse.Failure;
    }

    public override async Task<Receipt?> RetrieveAsync(int id)
    {
        var response = await _http.GetAsync($"/api/receipt/{id}");
        if (!response.IsSuccessStatusCode)
            return null;
        var dto = await response.Content.ReadFromJsonAsync<ReceiptDto>();

        // A body that deserializes to null also yields null rather than a partly built receipt.
        if (dto != null)
        {
            // Customer, account and location come from the AllById lookups, and the last two
            // constructor arguments are fixed at null and 0. The initializer then copies the
            // remaining scalar fields from the DTO.
            var receipt = new Receipt(dto.AssociatedUser, ClientApiRepository.AllById[dto.CustomerId],CashAccountApiRepository.AllById[dto.AccountId],
                BusinessLocationApiRepository.AllById[dto.LocationId],null,0
                )
            {
                Explanation=dto.Explanation,
                TotalAmount = dto.TotalAmount,
                TransactionDate = dto.TransactionDate,
                Created=dto.Created,
                ID=dto.ID,
                sessionID=dto.SessionId
            };
            return receipt;
        }
        else
            return null;
    }

    public override async Task<FensatixResponse> SaveAsync(Receipt entity)
    {
        var dto = ToDto(entity);
        // These two values travel in the query string, not in the body. Both are 0 when there is
        // no associated sale. The decimal is formatted with the invariant culture, so 12.5
        // appears as "12.5".
        decimal amountpaid = entity.AssociatedSale == null ? 0 : entity.AssociatedSale.AmountPaid;
        int invoicestatus = entity.AssociatedSale == null ? 0 : (int)entity.AssociatedSale.Status;
        var response = await _http.PostAsJsonAsync($"/api/receipt?invoiceAmountPaid={amountpaid.ToString(CultureInfo.InvariantCulture)}&invoiceStatus={invoicestatus}", dto);
        // On success the server's copy is read back, and only then are its ID and Created written
        // onto the caller's entity. A non-success status or a null body leaves the entity
        // unchanged and returns Failure.
        if (response.IsSuccessStatusCode)
        {
            var dtoresponse = await response.Content.ReadFromJsonAsync<ReceiptDto>();
            if (dtoresponse != null)
            {
                entity.ID = dtoresponse.ID;
                entity.Created = dtoresponse.Created;
                return FensatixResponse.Success;
            }
        }
        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Sends the receipt with its ID and Created to the record's own route. Any non-success status
    /// code becomes Failure; the response body is not read.
    /// </summary>
    public override async Task<FensatixResponse> UpdateAsync(Receipt entity)
    {
        var dto = ToDto(entity);
        var response = await _http.PutAsJsonAsync($"/api/receipt/{entity.ID}", dto);
        if (response.IsSuccessStatusCode)
            return FensatixResponse.Success;
        else
            return FensatixResponse.Failure;
    }

    /// <summary>
    /// Flattens the receipt into its DTO: references become IDs, the location also contributes its
    /// Name, and a missing sale becomes AssociatedSaleId 0. Account, Customer and Location are
    /// dereferenced directly, so each must be set before SaveAsync or UpdateAsync is called.
    /// </summary>
    private static ReceiptDto ToDto(Receipt entity)
    {
        return new ReceiptDto()
        {
            AccountId = entity.Account.ID,
            AssociatedSaleId=entity.AssociatedSale==null?0:entity.AssociatedSale.ID,
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName="",
            TotalAmount = entity.TotalAmount,
            Created = entity.Created,
            CustomerId = entity.Customer.ID,
            Explanation = entity.Explanation,
            ID = entity.ID,
            LocationId = entity.Location.ID,
            LocationName = entity.Location.Name,
            SessionId = entity.sessionID,
            TransactionDate = entity.TransactionDate,
        };
    }

    /// <summary>
    /// Both dates are inserted in the invariant sortable DateTime format. Returns null on
    /// a non-success status or a null body. An empty array from the service gives an empty list,
    /// not null.
    /// </summary>
    public async Task<List<Receipt>?> GetManyAsync(DateTime startDate, DateTime endDate)
    {
        var response = await _http.GetAsync($"/api/receipt?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}");

        if (!response.IsSuccessStatusCode)
            return null;

        // Deserialize the Array of Receipts
        var dtos = await response.Content.ReadFromJsonAsync<List<ReceiptDto>>();

        if (dtos == null)
            return null;

        // Convert the list
        var receipts = new List<Receipt>();

        // Each element is mapped exactly as in RetrieveAsync, and the list keeps the order of the
        // service's array.
        foreach (var dto in dtos)
        {
            var receipt = new Receipt(
                dto.AssociatedUser,
                ClientApiRepository.AllById[dto.CustomerId],
                CashAccountApiRepository.AllById[dto.AccountId],
                BusinessLocationApiRepository.AllById[dto.LocationId],
                null,
                0
            )
            {
                Explanation = dto.Explanation,
                TotalAmount = dto.TotalAmount,
                TransactionDate = dto.TransactionDate,
                Created = dto.Created,
                ID = dto.ID,
                sessionID = dto.SessionId
            };

            receipts.Add(receipt);
        }

        return receipts;
    }
}
