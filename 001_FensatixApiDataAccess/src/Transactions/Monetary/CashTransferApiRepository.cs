/*
 * Talks to the server's cash transfer endpoints over the HttpClient inherited from ApiRepository,
 * turning CashTransfer entities into CashTransferDto JSON on the way out and back into entities on
 * the way in. Outbound calls share ToDto. Inbound mappings resolve the two account IDs and the
 * location ID through the static AllById lookups on CashAccountApiRepository and
 * BusinessLocationApiRepository, so those lookups must already hold the referenced records.
 * SaveAsync stamps the server-assigned ID and Created onto the entity, and UpdateAsync later
 * relies on that ID to build its URL.
 */
using System.Globalization;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.Core;
using Fensatix.DTO.Transactions.Monetary;

namespace Fensatix.ApiDataAccess.Transactions.Monetary;

public class CashTransferApiRepository : ApiRepository<CashTransfer>
{
    public CashTransferApiRepository(HttpClient client) : base(client)
    {

    }

    /// <summary>
    /// Any non-success status, including one for an unknown ID, maps to Failure, and the response
    /// body is never read.
    /// </summary>
    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/cashtransfer/{id}");

        if (response.IsSuccessStatusCode)
        {
            return FensatixResponse.Success;
        }

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Returns null both for a non-success status and for a body that is JSON null, so callers
    /// cannot tell those two cases apart.
    /// </summary>
    public override async Task<CashTransfer?> RetrieveAsync(int id)
    {
        var response = await _http.GetAsync($"/api/cashtransfer/{id}");

        if (!response.IsSuccessStatusCode)
        {
            return null;
        }

        var cashTransferDto = await response.Content.ReadFromJsonAsync<CashTransferDto>();

        if (cashTransferDto is not null)
        {
            // The sender account comes from AccountId and the receiving account from ToAccountId.
            // The same field mapping is repeated in GetManyAsync, so a new DTO field has to be
            // copied into both places.
            CashTransfer result = new CashTransfer(cashTransferDto.AssociatedUser, CashAccountApiRepository.AllById[cashTransferDto.AccountId], CashAccountApiRepository.AllById[cashTransferDto.ToAccountId], BusinessLocationApiRepository.AllById[cashTransferDto.LocationId], 0, "Original")
            {
                Explanation = cashTransferDto.Explanation,
                TotalAmount = cashTransferDto.TotalAmount,
                TransactionDate = cashTransferDto.TransactionDate,
                // Universal
                Created = cashTransferDto.Created,
                ID = cashTransferDto.ID,
                sessionID = cashTransferDto.SessionId
            };

            return result;
        }

        return null;
    }

    /// <summary>
    /// Success requires both a success status and a readable echoed DTO. A success status whose
    /// body is JSON null still returns Failure, and the entity then keeps its previous ID.
    /// </summary>
    public override async Task<FensatixResponse> SaveAsync(CashTransfer entity)
    {
        CashTransferDto dto = ToDto(entity);

        var response = await _http.PostAsJsonAsync($"/api/cashtransfer", dto);

        if (response.IsSuccessStatusCode)
        {
            CashTransferDto? responseDto = await response.Content.ReadFromJsonAsync<CashTransferDto>();

            if (responseDto is not null)
            {
                // Copying the server's ID back is what lets a later UpdateAsync or DeleteAsync
                // address this record.
                entity.ID = responseDto.ID;
                entity.Created = responseDto.Created;

                return FensatixResponse.Success;
            }
        }

        return FensatixResponse.Failure;
    }

    public override async Task<FensatixResponse> UpdateAsync(CashTransfer entity)
    {
        CashTransferDto dto = ToDto(entity);

        // The transfer is addressed by its current ID, so it must have been saved first.
        var response = await _http.PutAsJsonAsync($"/api/cashtransfer/{entity.ID}", dto);

        if (response.IsSuccessStatusCode)
        {
            return FensatixResponse.Success;
        }

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Flattens the entity's references to their IDs, plus the location name. Account, ToAccount
    /// and Location are all dereferenced, so each must be set before saving or updating.
    /// </summary>
    private static CashTransferDto ToDto(CashTransfer entity)
    {
        return new CashTransferDto()
        {
            AccountId = entity.Account.ID,
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName = "",
            TotalAmount = entity.TotalAmount,
            Created = entity.Created,
            ToAccountId = entity.ToAccount.ID,
            Explanation = entity.Explanation,
            ID = entity.ID,
            LocationId = entity.Location.ID,
            LocationName = entity.Location.Name,
            SessionId = entity.sessionID,
            TransactionDate = entity.TransactionDate
        };
    }

    /// <summary>
    /// Null means the request failed or the body was JSON null, while an empty list means the
    /// server returned an empty array.
    /// </summary>
    public async Task<List<CashTransfer>?> GetManyAsync(DateTime startDate, DateTime endDate)
    {
        // The dates are formatted as culture-invariant sortable strings (yyyy-MM-ddTHH:mm:ss), so the
        // server must parse that same format.
        var response = await _http.GetAsync($"/api/cashtransfer?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}");

        if (!response.IsSuccessStatusCode)
        {
            return null;
        }

        var queryResult = await response.Content.ReadFromJsonAsync<List<CashTransferDto>>();

        if (queryResult is null)
        {
            return null;
        }
        else if (queryResult.Count < 1)
        {
            return new List<CashTransfer>();
        }

        var result = new List<CashTransfer>();

        // Each DTO is mapped in the server's order, using the same lookups as RetrieveAsync.
        foreach (var dto in queryResult)
        {
            result.Add(
                new CashTransfer(dto.AssociatedUser, CashAccountApiRepository.AllById[dto.AccountId], CashAccountApiRepository.AllById[dto.ToAccountId], BusinessLocationApiRepository.AllById[dto.LocationId], 0, "Original")
                {
                    Explanation = dto.Explanation,
                    TotalAmount = dto.TotalAmount,
                    TransactionDate = dto.TransactionDate,
                    // Universal
                    Created = dto.Created,
                    ID = dto.ID,
                    sessionID = dto.SessionId
                }
                );
        }

        return result;
    }
}
