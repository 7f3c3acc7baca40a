/*
 * Moves requisitions between the domain Requisition object and the RequisitionDto JSON form over
 * HTTP at /api/requisition. The read paths, RetrieveAsync and GetManyAsync, rebuild each
 * requisition and its cart items by looking up the location, inventory and service objects in the
 * static AllById collections of the other API repositories. Those collections must therefore
 * already hold every ID the server returns. The write paths, SaveAsync and UpdateAsync, flatten
 * each cart item into a SaleableDTO. Its Type string is what later tells the read paths which
 * collection to look the item up in.
 */
using System.Globalization;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using Fensatix.DTO.Base;
using Fensatix.DTO.InventoryManagement;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.ApiDataAccess.Transactions.Inventory;

public class RequisitionApiRepository : ApiRepository<Requisition>
{
    public RequisitionApiRepository(HttpClient httpClient) : base(httpClient)
    {
    }

    /// <summary>
    /// Returns null when the status code is not a success or when the body deserializes to null;
    /// otherwise it builds the requisition field by field from the DTO.
    /// </summary>
    public override async Task<Requisition?> RetrieveAsync(int id)
    {
        var response = await _http.GetAsync($"/api/requisition/{id}");

        if (response.IsSuccessStatusCode)
        {
            var dto = await response.Content.ReadFromJsonAsync<RequisitionDto>();

            if (dto is null) return null;

            Requisition requisition = new(dto.Destination, dto.AssociatedUser, BusinessLocationApiRepository.AllById[dto.LocationId]);
            requisition.ID = dto.ID;
            requisition.Created = dto.Created;
            requisition.sessionID = dto.SessionId;
            requisition.TransactionDate = dto.TransactionDate;
            requisition.Note = dto.Note;
            requisition.OtherCharges = dto.OtherCharges;
            requisition.Discount = dto.Discount;
            requisition.Status = dto.Status;
            // Saved is set to true because this requisition was loaded from the server rather than
            // created locally.
            requisition.Saved = true;
            requisition.TotalAmount = dto.TotalAmount;

            // Cart items are rebuilt one by one from the DTO, in the order the server sent them.
            foreach (CartItemDTO item in dto.CartItems)
            {
                // A Type equal to the full name of InventoryDTO, which is the string SaveAsync and
                // UpdateAsync write for Core.Inventory items, resolves through
                // InventoryApiRepository. Any other Type, including the ServiceDTO name, resolves
                // through ServiceApiRepository.
                requisition.CartItems.Add(new CartItem((item.Item.Type == "Fensatix.DTO.InventoryManagement.InventoryDTO"
                                                            ? InventoryApiRepository.AllById[item.Item.ID] 
                                                            : (ISaleable)ServiceApiRepository.AllById[item.Item.ID]), item.Quantity, item.DiscountType, item.DiscountAmount) 
                {
                    // UnitCost and UnitPrice are assigned after construction, so the item carries
                    // the stored values from the DTO.
                    UnitCost = item.UnitCost,
                    UnitPrice = item.UnitPrice
                });
            }

            return requisition;
        }

        return null;
    }

    /// <summary>
    /// The outcome depends only on the status code; the response body is not read.
    /// </summary>
    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/requisition/{id}");

        return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
    }

    /// <summary>
    /// Posts a DTO without ID or Created. Only a success status together with a non-null response
    /// body counts as Success.
    /// </summary>
    public override async Task<FensatixResponse> SaveAsync(Requisition requisition)
    {
        RequisitionDto dto = new()
        {
            Destination = requisition.Destination,
            AssociatedUser = requisition.AssociatedUser,
            LocationId = requisition.Location.ID,
            LocationName = requisition.Location.Name,
            SessionId = requisition.sessionID,
            TransactionDate = requisition.TransactionDate,
            Note = requisition.Note,
            OtherCharges = requisition.OtherCharges,
            Discount = requisition.Discount,
            Status = requisition.Status,
            TotalAmount = requisition.TotalAmount,
        };

        foreach (ICartItem item in requisition.CartItems)
        {
            dto.CartItems.Add(new CartItemDTO()
            {
                Item = new SaleableDTO()
                {
                    Type = item.Item is Core.Inventory ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString(),
                    ID = item.Item.ID
                },
                DiscountAmount = item.DiscountAmount,
                DiscountType = item.DiscountType,
                Quantity = item.Quantity,
                UnitCost = item.UnitCost,
                UnitPrice = item.UnitPrice
            });
        }

        var response = await _http.PostAsJsonAsync("/api/requisition", dto);

        if (response.IsSuccessStatusCode)
        {
            var responseDto = await response.Content.ReadFromJsonAsync<RequisitionDto>();

            // A success status with a body that deserializes to null still returns Failure, and
            // the requisition keeps its previous ID and Created values.
            if( responseDto is not null)
            {
                // The server-assigned ID and Created are copied back here, so a caller can later
                // pass the same object to UpdateAsync, which puts its ID in the URL.
                requisition.ID = responseDto.ID;
                requisition.Created = responseDto.Created;
                return FensatixResponse.Success;
            }
        }

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Unlike SaveAsync, the DTO here also carries ID and Created. The complete cart item list is
    /// rebuilt, so the server receives the full current contents.
    /// </summary>
    public override async Task<FensatixResponse> UpdateAsync(Requisition requisition)
    {
        RequisitionDto dto = new()
        {
            Destination = requisition.Destination,
            AssociatedUser = requisition.AssociatedUser,
            LocationId = requisition.Location.ID,
            LocationName = requisition.Location.Name,
            SessionId = requisition.sessionID,
            TransactionDate = requisition.TransactionDate,
            Note = requisition.Note,
            OtherCharges = requisition.OtherCharges,
            Discount = requisition.Discount,
            Status = requisition.Status,
            TotalAmount = requisition.TotalAmount,
            ID = requisition.ID,
            Created = requisition.Created
        };

        foreach (ICartItem item in requisition.CartItems)
        {
            dto.CartItems.Add(new CartItemDTO()
            {
                Item = new SaleableDTO()
                {
                    Type = item.Item is Core.Inventory ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString(),
                    ID = item.Item.ID
                },
                DiscountAmount = item.DiscountAmount,
                DiscountType = item.DiscountType,
                Quantity = item.Quantity,
                UnitCost = item.UnitCost,
                UnitPrice = item.UnitPrice
            });
        }

        // The requisition's own ID selects the target resource, and the response body is ignored.
        var response = await _http.PutAsJsonAsync($"/api/requisition/{requisition.ID}", dto);

        return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
    }

    /// <summary>
    /// Returns null on a failed request and a possibly empty list on success, so callers can tell
    /// an error apart from a range with no requisitions.
    /// </summary>
    public async Task<List<Requisition>?> GetManyAsync(DateTime startDate, DateTime endDate)
    {
        // The dates are sent in the invariant sortable format, so they do not depend on the
        // current culture.
        var response = await _http.GetAsync($"/api/requisition?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}");

        if (response.IsSuccessStatusCode)
        {
            // A null body is treated as an empty list rather than as a failure.
            var dtos = await response.Content.ReadFromJsonAsync<List<RequisitionDto>>() ?? new List<RequisitionDto>();
            List<Requisition> requisitions = new();

            foreach (RequisitionDto dto in dtos)
            {
                // Each DTO is mapped in the same way as in RetrieveAsync, with the same reliance
                // on the AllById lookups.
                Requisition requisition = new(dto.Destination, dto.AssociatedUser, BusinessLocationApiRepository.AllById[dto.LocationId]);
                requisition.ID = dto.ID;
                requisition.Created = dto.Created;
                requisition.sessionID = dto.SessionId;
                requisition.TransactionDate = dto.TransactionDate;
                requisition.Note = dto.Note;
                requisition.OtherCharges = dto.OtherCharges;
                requisition.Discount = dto.Discount;
                requisition.Status = dto.Status;
                requisition.Saved = true;
                requisition.TotalAmount = dto.TotalAmount;

                foreach (CartItemDTO item in dto.CartItems)
                {
                    // The same Type string rule applies here: the InventoryDTO full name selects
                    // inventory, and anything else selects services.
                    requisition.CartItems.Add(new CartItem((item.Item.Type == "Fensatix.DTO.InventoryManagement.InventoryDTO" 
                                                                ? InventoryApiRepository.AllById[item.Item.ID] 
                                                                : (ISaleable)ServiceApiRepository.AllById[item.Item.ID]), item.Quantity, item.DiscountType, item.DiscountAmount)
                    {
                        UnitCost = item.UnitCost,
                        UnitPrice = item.UnitPrice
                    });
                }

                requisitions.Add(requisition);
            }

            return requisitions;
        }

        return null;
    }
}
