/*
 * Converts return-in transactions between the core model and their JSON transfer form and
 * exchanges them with a web API through the HttpClient handed to the base repository. The read
 * methods rebuild core objects and look up each customer, location and cart item by ID in static
 * AllById collections on other repositories, so those collections must already hold every
 * referenced ID. The write methods flatten an entity and its cart lines into a ReturnsInDto and
 * tag each line with the type name of InventoryDTO or ServiceDTO. The read methods compare against
 * that same tag to pick the collection to search, so the tagging and the lookup must stay in step.
 */
using System.Globalization;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using Fensatix.DTO.InventoryManagement;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.ApiDataAccess.Transactions.Inventory;

/// <summary>
/// Adds ApproveAsync and a date-range query to the inherited repository operations.
/// </summary>
public class ReturnsInApiRepository(HttpClient httpClient)
    : ApiRepository<Core.ReturnsIn>(httpClient)
{
    /// <summary>
    /// Only the status code is checked and the body is never read, so any non-success status, such
    /// as a not-found, becomes Failure.
    /// </summary>
    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/returnsin/{id}");
        return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
    }

    /// <summary>
    /// Returns null when the status is not a success or when the body deserializes to null;
    /// otherwise the result is a fully linked core object.
    /// </summary>
    public override async Task<Core.ReturnsIn> RetrieveAsync(int id)
    {
        var response = await _http.GetAsync($"/api/returnsin/{id}");

        if (response.IsSuccessStatusCode)
        {
            var transaction = await response.Content.ReadFromJsonAsync<ReturnsInDto>();

            if (transaction is not null)
            {
                // Customer and location come from the shared caches by ID rather than from the
                // DTO's names. Saved is set to true because the object was loaded from the server.
                var returns = new Core.ReturnsIn(
                    ClientApiRepository.AllById[transaction.CustomerId],
                    transaction.AssociatedUser,
                    BusinessLocationApiRepository.AllById[transaction.LocationId]
                )
                {
                    ID = transaction.ID,
                    Created = transaction.Created,
                    sessionID = transaction.SessionId,
                    TransactionDate = transaction.TransactionDate,
                    ReferenceSale = transaction.ReferenceSale,
                    Note = transaction.Note,
                    AmountPaid = transaction.AmountPaid,
                    OtherCharges = transaction.OtherCharges,
                    Discount = transaction.Discount,
                    Status = transaction.Status,
                    Saved = true
                };

                // Cart lines are added in the order the server sends them.
                foreach (var item in transaction.CartItems)
                {
                    // Only an exact match with the InventoryDTO type name selects inventory. Any
                    // other tag, including the ServiceDTO name or an unexpected string, is looked
                    // up among services.
                    ISaleable saleable = item.Item.Type == typeof(InventoryDTO).ToString()
                        ? InventoryApiRepository.AllById[item.Item.ID]
                        : ServiceApiRepository.AllById[item.Item.ID];

                    // UnitCost and UnitPrice are assigned after construction, so the line ends up
                    // with the stored prices from the DTO.
                    returns.CartItems.Add(new CartItem(saleable, item.Quantity, item.DiscountType, item.DiscountAmount)
                    {
                        UnitCost = item.UnitCost,
                        UnitPrice = item.UnitPrice
                    });
                }

                return returns;
            }
        }

        return null;
    }

    /// <summary>
    /// The DTO carries no ID or Created. On success the server's values for both are copied back
    /// onto the entity, which gives it its identity for later UpdateAsync and ApproveAsync calls.
    /// </summary>
    public override async Task<FensatixResponse> SaveAsync(Core.ReturnsIn entity)
    {
        ReturnsInDto transactionDTO = new()
        {
            CustomerId = entity.Customer.ID,
            CustomerName = entity.Customer.Name,
            AssociatedUser = entity.AssociatedUser,
            LocationId = entity.Location.ID,
            LocationName = entity.Location.Name,
            SessionId = entity.sessionID,
            TransactionDate = entity.TransactionDate,
            Note = entity.Note,
            AmountPaid = entity.AmountPaid,
            OtherCharges = entity.OtherCharges,
            Discount = entity.Discount,
            Status = entity.Status,
            TotalAmount = entity.TotalAmount,
            ReferenceSale = entity.ReferenceSale
        };

        // This cart-line mapping also appears in UpdateAsync and ApproveAsync, so a change to the
        // line format must be made in all three places.
        foreach (var c in entity.CartItems)
        {
            transactionDTO.CartItems.Add(new()
            {
                Item = new()
                {
                    Type = c.Item is Core.Inventory ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString(),
                    ID = c.Item.ID
                },
                DiscountAmount = c.DiscountAmount,
                DiscountType = c.DiscountType,
                Quantity = c.Quantity,
                UnitCost = c.UnitCost,
                UnitPrice = c.UnitPrice
            });
        }

        // A new record is posted to the collection route rather than to an ID route.
        var response = await _http.PostAsJsonAsync("/api/returnsin", transactionDTO);

        if (response.IsSuccessStatusCode)
        {
            var result = await response.Content.ReadFromJsonAsync<ReturnsInDto>();

            // A success status with a null body still returns Failure, and in that case the
            // entity's ID and Created stay unchanged.
            if (result is not null)
            {
                entity.ID = result.ID;
                entity.Created = result.Created;

                return FensatixResponse.Success;
            }
        }

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Unlike SaveAsync, this sends ID and Created, and it uses the entity's ID both in the route
    /// and in the body. Nothing on the entity is updated from the response.
    /// </summary>
    public override async Task<FensatixResponse> UpdateAsync(Core.ReturnsIn entity)
    {
        ReturnsInDto transactionDTO = new()
        {
            CustomerId = entity.Customer.ID,
            CustomerName = entity.Customer.Name,
            AssociatedUser = entity.AssociatedUser,
            LocationId = entity.Location.ID,
            LocationName = entity.Location.Name,
            SessionId = entity.sessionID,
            TransactionDate = entity.TransactionDate,
            Note = entity.Note,
            AmountPaid = entity.AmountPaid,
            OtherCharges = entity.OtherCharges,
            Discount = entity.Discount,
            Status = entity.Status,
            TotalAmount = entity.TotalAmount,
            ReferenceSale = entity.ReferenceSale,
            ID = entity.ID,
            Created = entity.Created
        };

        foreach (var c in entity.CartItems)
        {
            transactionDTO.CartItems.Add(new()
            {
                Item = new()
                {
                    Type = c.Item is Core.Inventory ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString(),
                    ID = c.Item.ID
                },
                DiscountAmount = c.DiscountAmount,
                DiscountType = c.DiscountType,
                Quantity = c.Quantity,
                UnitCost = c.UnitCost,
                UnitPrice = c.UnitPrice
            });
        }

        var response = await _http.PutAsJsonAsync($"/api/returnsin/{entity.ID}", transactionDTO);
        return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
    }

    /// <summary>
    /// Builds the same payload as UpdateAsync but posts it to the approve route, where the ID
    /// travels only in the body. This method does not change the entity's Status.
    /// </summary>
    public async Task<FensatixResponse> ApproveAsync(Core.ReturnsIn entity)
    {
        ReturnsInDto transactionDTO = new()
        {
            CustomerId = entity.Customer.ID,
            CustomerName = entity.Customer.Name,
            AssociatedUser = entity.AssociatedUser,
            LocationId = entity.Location.ID,
            LocationName = entity.Location.Name,
            SessionId = entity.sessionID,
            TransactionDate = entity.TransactionDate,
            Note = entity.Note,
            AmountPaid = entity.AmountPaid,
            OtherCharges = entity.OtherCharges,
            Discount = entity.Discount,
            Status = entity.Status,
            TotalAmount = entity.TotalAmount,
            ReferenceSale = entity.ReferenceSale,
            ID = entity.ID,
            Created = entity.Created
        };

        foreach (var c in entity.CartItems)
        {
            transactionDTO.CartItems.Add(new()
            {
                Item = new()
                {
                    Type = c.Item is Core.Inventory ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString(),
                    ID = c.Item.ID
                },
                DiscountAmount = c.DiscountAmount,
                DiscountType = c.DiscountType,
                Quantity = c.Quantity,
                UnitCost = c.UnitCost,
                UnitPrice = c.UnitPrice
            });
        }

        var response = await _http.PostAsJsonAsync($"/api/returnsin/approve", transactionDTO);
        return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
    }

    /// <summary>
    /// The range is sent as two query values. The method returns null on a failed status or a null
    /// body, and an empty list when the server returns an empty array.
    /// </summary>
    public async Task<List<Core.ReturnsIn>> GetManyAsync(DateTime startDate, DateTime endDate)
    {
        // The dates go into the query string in the invariant sortable format, so their text
        // form does not depend on the culture of the current thread.
        var response = await _http.GetAsync($"/api/returnsin?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}");

        if (response.IsSuccessStatusCode)
        {
            var transaction = await response.Content.ReadFromJsonAsync<List<ReturnsInDto>>();

            if (transaction is not null)
            {
                // Each element is mapped exactly as in RetrieveAsync. A missing customer, location
                // or item ID in any single transaction stops the whole list from being built.
                List<Core.ReturnsIn> returns = [];

                foreach (var t in transaction)
                {
                    var b = new Core.ReturnsIn(
                        ClientApiRepository.AllById[t.CustomerId],
                        t.AssociatedUser,
                        BusinessLocationApiRepository.AllById[t.LocationId]
                    )
                    {
                        ID = t.ID,
                        Created = t.Created,
                        sessionID = t.SessionId,
                        TransactionDate = t.TransactionDate,
                        ReferenceSale = t.ReferenceSale,
                        Note = t.Note,
                        AmountPaid = t.AmountPaid,
                        OtherCharges = t.OtherCharges,
                        Discount = t.Discount,
                        Status = t.Status,
                        Saved = true
                    };

                    // The same type-name tag from the write methods chooses between the inventory
                    // and service caches here.
                    foreach (var item in t.CartItems)
                    {
                        ISaleable saleable = item.Item.Type == typeof(InventoryDTO).ToString()
                            ? InventoryApiRepository.AllById[item.Item.ID]
                            : ServiceApiRepository.AllById[item.Item.ID];

                        b.CartItems.Add(new CartItem(saleable, item.Quantity, item.DiscountType, item.DiscountAmount)
                        {
                            UnitCost = item.UnitCost,
                            UnitPrice = item.UnitPrice
                        });
                    }

                    returns.Add(b);
                }

                return returns;
            }
        }

        // Callers must check for null, because failure is not signalled with an empty list.
        return null;
    }
}
