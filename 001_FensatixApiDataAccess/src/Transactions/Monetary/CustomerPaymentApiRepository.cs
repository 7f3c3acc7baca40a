/*
 * Reads and writes customer payments through the server's customerpayment endpoints, converting
 * between CustomerPayment entities and CustomerPaymentDto JSON. ToDto serves both SaveAsync and
 * UpdateAsync. RetrieveAsync and GetManyAsync rebuild entities by resolving CustomerId, AccountId
 * and LocationId through the static AllById lookups of ClientApiRepository,
 * CashAccountApiRepository and BusinessLocationApiRepository. Saving also reports the linked
 * AssociatedReturnsIn amount paid and status as query parameters, then copies the server's ID and
 * Created back onto the entity so later updates and deletes can address it.
 */
using System.Globalization;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.Core;
using Fensatix.DTO.Transactions.Monetary;

namespace Fensatix.ApiDataAccess.Transactions.Monetary;

public class CustomerPaymentApiRepository : ApiRepository<CustomerPayment>
{
    public CustomerPaymentApiRepository(HttpClient client) : base(client)
    {

    }

    /// <summary>
    /// Every non-success status becomes Failure, and no detail from the response is passed on.
    /// </summary>
    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/customerpayment/{id}");

        if (response.IsSuccessStatusCode)
        {
            return FensatixResponse.Success;
        }

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// A non-success status and a JSON null body both produce null.
    /// </summary>
    public override async Task<CustomerPayment?> RetrieveAsync(int id)
    {
        var response = await _http.GetAsync($"/api/customerpayment/{id}");

        if (!response.IsSuccessStatusCode)
        {
            return null;
        }

        var customerPaymentDto = await response.Content.ReadFromJsonAsync<CustomerPaymentDto>();

        if (customerPaymentDto is not null)
        {
            // The DTO's AssociatedReturnsInId is not read here, and the constructor receives null
            // as its fifth argument. This mapping is duplicated in GetManyAsync, so the two must
            // change together.
            CustomerPayment result = new CustomerPayment(customerPaymentDto.AssociatedUser, ClientApiRepository.AllById[customerPaymentDto.CustomerId], CashAccountApiRepository.AllById[customerPaymentDto.AccountId], BusinessLocationApiRepository.AllById[customerPaymentDto.LocationId], null, 0, "Original")
            {
                Explanation = customerPaymentDto.Explanation,
                TotalAmount = customerPaymentDto.TotalAmount,
                TransactionDate = customerPaymentDto.TransactionDate,
                Created = customerPaymentDto.Created,
                ID = customerPaymentDto.ID,
                sessionID = customerPaymentDto.SessionId
            };

            return result;
        }
        return null;
    }

    public override async Task<FensatixResponse> SaveAsync(CustomerPayment entity)
    {
        CustomerPaymentDto dto = ToDto(entity);

        // With no associated return, both values fall back to 0. Otherwise the status enum is sent
        // as its underlying integer, so a status whose value is 2 goes out as invoiceStatus=2, and
        // an amount of 1234.5 goes out as invoiceAmountPaid=1234.5.
        decimal invoiceAmountPaid = entity.AssociatedReturnsIn == null ? 0 : entity.AssociatedReturnsIn.AmountPaid;
        int invoiceStatus = entity.AssociatedReturnsIn == null ? 0 : (int)entity.AssociatedReturnsIn.Status;

        // The decimal is formatted with the invariant culture, so the decimal separator in the URL
        // does not depend on the client's locale.
        var response = await _http.PostAsJsonAsync($"/api/customerpayment?invoiceAmountPaid={invoiceAmountPaid.ToString(CultureInfo.InvariantCulture)}&invoiceStatus={invoiceStatus}", dto);

        if (response.IsSuccessStatusCode)
        {
            CustomerPaymentDto? responseDto = await response.Content.ReadFromJsonAsync<CustomerPaymentDto>();

            if (responseDto is not null)
            {
                // These writes happen only after a success status and a non-null echoed DTO, so a
                // failed save leaves the entity's ID and Created unchanged.
                entity.ID = responseDto.ID;
                entity.Created = responseDto.Created;

                return FensatixResponse.Success;
            }
        }

        return FensatixResponse.Failure;
    }

    public override async Task<FensatixResponse> UpdateAsync(CustomerPayment entity)
    {
        CustomerPaymentDto dto = ToDto(entity);

        // The payment is addressed by its current ID, so it must have been saved first.
        var response = await _http.PutAsJsonAsync($"/api/customerpayment/{entity.ID}", dto);

        if (response.IsSuccessStatusCode)
        {
            return FensatixResponse.Success;
        }

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// AssociatedReturnsInId is 0 when no return is linked. Account, Customer and Location are
    /// dereferenced, so each must be set.
    /// </summary>
    private static CustomerPaymentDto ToDto(CustomerPayment entity)
    {
        return new CustomerPaymentDto()
        {
            AccountId = entity.Account.ID,
            AssociatedReturnsInId = entity.AssociatedReturnsIn == null ? 0 : entity.AssociatedReturnsIn.ID,
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName = "",
            TotalAmount = entity.TotalAmount,
            Created = entity.Created,
            CustomerId = entity.Customer.ID,
            Explanation = entity.Explanation,
            ID = entity.ID,
            LocationId = entity.Location.ID,
            LocationName = entity.Location.Name,
            SessionId = entity.sessionID,
            TransactionDate = entity.TransactionDate
        };
    }

    /// <summary>
    /// Returns null on a failed request or a null body, and an empty list when the server returns
    /// an empty array.
    /// </summary>
    public async Task<List<CustomerPayment>?> GetManyAsync(DateTime startDate, DateTime endDate)
    {
        // Dates are rendered in the invariant sortable format, which the server
        // has to accept.
        var response = await _http.GetAsync($"/api/customerpayment?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}");

        if (!response.IsSuccessStatusCode)
        {
            return null;
        }

        var queryResult = await response.Content.ReadFromJsonAsync<List<CustomerPaymentDto>>();

        if (queryResult is null)
        {
            return null;
        }
        else if (queryResult.Count < 1)
        {
            return new List<CustomerPayment>();
        }

        var result = new List<CustomerPayment>();

        // Entities keep the server's order and, like in RetrieveAsync, each one gets null as its
        // fifth constructor argument.
        foreach (var dto in queryResult)
        {
            result.Add(
                new CustomerPayment(dto.AssociatedUser, ClientApiRepository.AllById[dto.CustomerId], CashAccountApiRepository.AllById[dto.AccountId], BusinessLocationApiRepository.AllById[dto.LocationId], null, 0, "Original")
                {
                    Explanation = dto.Explanation,
                    TotalAmount = dto.TotalAmount,
                    TransactionDate = dto.TransactionDate,
                    Created = dto.Created,
                    ID = dto.ID,
                    sessionID = dto.SessionId
                }
                );
        }

        return result;
    }
}
