/*
 * Handles expense payments against the server's expensepayment endpoints, mapping ExpensePayment
 * entities to and from ExpensePaymentDto JSON. ToDto feeds both SaveAsync and UpdateAsync.
 * RetrieveAsync and GetManyAsync rebuild entities by resolving AccountId, ExpenseId and LocationId
 * through the static AllById lookups on CashAccountApiRepository, ExpenseApiRepository and
 * BusinessLocationApiRepository, which must already contain those records. A successful save
 * writes the server's ID and Created onto the entity, and updates and deletes later address the
 * record by that ID.
 */
using System.Globalization;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.Core;
using Fensatix.DTO.Transactions.Monetary;

namespace Fensatix.ApiDataAccess.Transactions.Monetary;

public class ExpensePaymentApiRepository : ApiRepository<ExpensePayment>
{
    public ExpensePaymentApiRepository(HttpClient client) : base(client)
    {

    }

    /// <summary>
    /// Any non-success status maps to Failure without reading the body.
    /// </summary>
    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/expensepayment/{id}");

        if (response.IsSuccessStatusCode)
        {
            return FensatixResponse.Success;
        }

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Null is returned for a non-success status and also for a JSON null body.
    /// </summary>
    public override async Task<ExpensePayment?> RetrieveAsync(int id)
    {
        var response = await _http.GetAsync($"/api/expensepayment/{id}");

        if (!response.IsSuccessStatusCode)
        {
            return null;
        }

        var expensepaymentDto = await response.Content.ReadFromJsonAsync<ExpensePaymentDto>();

        if (expensepaymentDto is not null)
        {
            // The account, expense and location objects are taken from the shared lookups rather
            // than from the DTO, which carries only their IDs. GetManyAsync repeats this mapping,
            // so both copies need the same edits.
            ExpensePayment result = new ExpensePayment(expensepaymentDto.AssociatedUser, CashAccountApiRepository.AllById[expensepaymentDto.AccountId], ExpenseApiRepository.AllById[expensepaymentDto.ExpenseId], BusinessLocationApiRepository.AllById[expensepaymentDto.LocationId], 0, "Original")
            {
                Explanation = expensepaymentDto.Explanation,
                TotalAmount = expensepaymentDto.TotalAmount,
                TransactionDate = expensepaymentDto.TransactionDate,
                // Universal
                Created = expensepaymentDto.Created,
                ID = expensepaymentDto.ID,
                sessionID = expensepaymentDto.SessionId
            };

            return result;
        }

        return null;
    }

    /// <summary>
    /// Success requires a success status and a non-null echoed DTO. A success status with a JSON
    /// null body still returns Failure.
    /// </summary>
    public override async Task<FensatixResponse> SaveAsync(ExpensePayment entity)
    {
        ExpensePaymentDto dto = ToDto(entity);

        var response = await _http.PostAsJsonAsync($"/api/expensepayment", dto);

        if (response.IsSuccessStatusCode)
        {
            ExpensePaymentDto? responseDto = await response.Content.ReadFromJsonAsync<ExpensePaymentDto>();

            if (responseDto is not null)
            {
                // Without this write-back the entity would keep its prior ID, and a following
                // UpdateAsync would target that ID instead of the new record.
                entity.ID = responseDto.ID;
                entity.Created = responseDto.Created;

                return FensatixResponse.Success;
            }
        }

        return FensatixResponse.Failure;
    }

    public override async Task<FensatixResponse> UpdateAsync(ExpensePayment entity)
    {
        ExpensePaymentDto dto = ToDto(entity);

        // The payment is addressed by its current ID, so it must have been saved first.
        var response = await _http.PutAsJsonAsync($"/api/expensepayment/{entity.ID}", dto);

        if (response.IsSuccessStatusCode)
        {
            return FensatixResponse.Success;
        }

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Account, Expense and Location are dereferenced, so each must be set. Only the location's
    /// name travels alongside the IDs.
    /// </summary>
    private static ExpensePaymentDto ToDto(ExpensePayment entity)
    {
        return new ExpensePaymentDto()
        {
            AccountId = entity.Account.ID,
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName = "",
            TotalAmount = entity.TotalAmount,
            Created = entity.Created,
            ExpenseId = entity.Expense.ID,
            Explanation = entity.Explanation,
            ID = entity.ID,
            LocationId = entity.Location.ID,
            LocationName = entity.Location.Name,
            SessionId = entity.sessionID,
            TransactionDate = entity.TransactionDate
        };
    }

    /// <summary>
    /// A null result marks a failed request or a null body, while an empty server array yields an
    /// empty list.
    /// </summary>
    public async Task<List<ExpensePayment>?> GetManyAsync(DateTime startDate, DateTime endDate)
    {
        // The DateTime values are sent in the culture-invariant ISO 8601 sortable format, and the
        // server must parse that format.
        var response = await _http.GetAsync($"/api/expensepayment?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}");

        if (!response.IsSuccessStatusCode)
        {
            return null;
        }

        var queryResult = await response.Content.ReadFromJsonAsync<List<ExpensePaymentDto>>();

        if (queryResult is null)
        {
            return null;
        }
        else if (queryResult.Count < 1)
        {
            return new List<ExpensePayment>();
        }

        var result = new List<ExpensePayment>();

        // Each DTO is mapped in server order with the same lookups as RetrieveAsync.
        foreach (var dto in queryResult)
        {
            result.Add(
                new ExpensePayment(dto.AssociatedUser, CashAccountApiRepository.AllById[dto.AccountId], ExpenseApiRepository.AllById[dto.ExpenseId], BusinessLocationApiRepository.AllById[dto.LocationId], 0, "Original")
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
