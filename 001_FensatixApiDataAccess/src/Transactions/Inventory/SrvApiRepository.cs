/*
 * Converts SRV transactions to and from SrvDto objects and exchanges them with the /api/srv HTTP
 * endpoints: fetch by id, fetch by date range, create, update and delete. Reads rebuild each SRV
 * by resolving its location and every cart item's saleable through the static AllById lookups on
 * BusinessLocationApiRepository, InventoryApiRepository and ServiceApiRepository, so those lookups
 * must already hold the referenced IDs. Writes flatten each cart item into a SaleableDTO holding a
 * type-name string and an ID, and reads compare against that same string to pick the lookup.
 * Writes report FensatixResponse.Success or Failure, and reads return null on failure.
 */
using System.Globalization;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using Fensatix.Core.DTO.Base;
using Fensatix.DTO.Base;
using Fensatix.DTO.InventoryManagement;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// All requests go through the _http client inherited from ApiRepository, using paths relative
    /// to its base address.
    /// </summary>
    public class SrvApiRepository : ApiRepository<SRV>
    {
        public SrvApiRepository(HttpClient httpClient) : base(httpClient)
        {
        }

        /// <summary>
        /// Returns null when the status is not a success or the body deserializes to null;
        /// otherwise returns an SRV rebuilt from the DTO.
        /// </summary>
        public override async Task<SRV?> RetrieveAsync(int id)
        {
            var response = await _http.GetAsync($"/api/srv/{id}");

            if(response.IsSuccessStatusCode && 
                await response.Content.ReadFromJsonAsync<SrvDto>() is SrvDto dto)
            {
                var transaction = new SRV(dto.Source, dto.AssociatedUser, BusinessLocationApiRepository.AllById[dto.LocationId]);
                transaction.ID = dto.ID;
                transaction.Created = dto.Created;
                transaction.sessionID = dto.SessionId;
                transaction.TransactionDate = dto.TransactionDate;
                transaction.TotalAmount = dto.TotalAmount;
                transaction.Note = dto.Note;
                transaction.OtherCharges = dto.OtherCharges;
                transaction.Discount = dto.Discount;
                transaction.Status = dto.Status;
                // The rebuilt object is flagged as Saved because it mirrors a record the server
                // already holds.
                transaction.Saved = true;

                foreach(var item in dto.CartItems)
                {
                    // The is var pattern always matches and only names the value. Only an exact
                    // match with InventoryDTO's full type name selects the inventory lookup, so a
                    // ServiceDTO name, any other text or null falls through to the service lookup.
                    ISaleable service = item.Item.Type is var type 
                        && type == typeof(InventoryDTO).ToString() 
                        ? InventoryApiRepository.AllById[item.Item.ID]! 
                        : ServiceApiRepository.AllById[item.Item.ID]!;

                    // UnitCost and UnitPrice are copied from the stored item after construction,
                    // so the cart keeps the prices recorded on the transaction.
                    transaction.CartItems.Add(new CartItem(service, item.Quantity, item.DiscountType, item.DiscountAmount) 
                    { 
                        UnitCost = item.UnitCost, 
                        UnitPrice = item.UnitPrice 
                    });
                }

                return transaction;
            }

            return null;
        }
        /// <summary>
        /// Only the status code decides the result, and any response body is ignored.
        /// </summary>
        public override async Task<FensatixResponse> DeleteAsync(int id)
        {
            var result = await _http.DeleteAsync($"/api/srv/{id}");

            if (result.IsSuccessStatusCode)
                return FensatixResponse.Success;

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// The posted DTO has no ID or Created value. On success, the server's values for both are
        /// written back into the caller's object so it refers to the stored record. A success
        /// status with a null body still returns Failure and leaves the ID unchanged.
        /// </summary>
        public override async Task<FensatixResponse> SaveAsync(SRV requisition)
        {
            var dto = new SrvDto()
            {
                Source = requisition.Source,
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
            foreach (var item in requisition.CartItems)
            {
                dto.CartItems.Add(new CartItemDTO()
                {
                    Item = new SaleableDTO()
                    {
                        Type = item.Item is Fensatix.Core.Inventory ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString(),
                        ID = item.Item.ID
                    },
                    DiscountAmount = item.DiscountAmount,
                    DiscountType = item.DiscountType,
                    Quantity = item.Quantity,
                    UnitCost = item.UnitCost,
                    UnitPrice = item.UnitPrice
                });
            }
            var response = await _http.PostAsJsonAsync("/api/srv", dto);

            if (response.IsSuccessStatusCode &&
                await response.Content.ReadFromJsonAsync<SrvDto>() is SrvDto returnedDto)
            {
                requisition.ID = returnedDto.ID;
                requisition.Created = returnedDto.Created;
                return FensatixResponse.Success;
            }

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// The s pattern writes year-month-day, a T, and then hours, minutes and seconds. It
        /// carries no time zone or fractions of a second, so the server receives the values exactly
        /// as written, whatever their Kind.
        /// </summary>
        public async Task<List<SRV>?> GetManyAsync(DateTime startDate, DateTime endDate)
        {
            // DateTime values are formatted as invariant sortable text, so the query text does not
            // depend on the client's culture settings.
            var response = await _http.GetAsync($"/api/srv?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}");

            // Because is var always matches, the explicit null check is what rejects a null body.
            // An empty JSON array passes and produces an empty list rather than null.
            if (response.IsSuccessStatusCode &&
                await response.Content.ReadFromJsonAsync<List<SrvDto>>() is var dtos && dtos != null
                )
            {
                var list = new List<SRV>();

                foreach (var dto in dtos)
                {
                    // Each DTO is mapped exactly as in RetrieveAsync, so a change to that mapping
                    // has to be made in both places to keep single and bulk reads consistent.
                    var transaction = new SRV(dto.Source, dto.AssociatedUser, BusinessLocationApiRepository.AllById[dto.LocationId]);
                    transaction.ID = dto.ID;
                    transaction.Created = dto.Created;
                    transaction.sessionID = dto.SessionId;
                    transaction.TransactionDate = dto.TransactionDate;
                    transaction.TotalAmount = dto.TotalAmount;
                    transaction.Note = dto.Note;
                    transaction.OtherCharges = dto.OtherCharges;
                    transaction.Discount = dto.Discount;
                    transaction.Status = dto.Status;
                    transaction.Saved = true;

                    foreach (var item in dto.CartItems)
                    {
                        ISaleable service = item.Item.Type is var type 
                            && type == typeof(InventoryDTO).ToString() 
                            ? InventoryApiRepository.AllById[item.Item.ID]! 
                            : ServiceApiRepository.AllById[item.Item.ID]!;

                        transaction.CartItems.Add(new CartItem(service, item.Quantity, item.DiscountType, item.DiscountAmount) 
                        { 
                            UnitCost = item.UnitCost,
                            UnitPrice = item.UnitPrice
                        });
                    }

                    list.Add(transaction);
                }

                return list;
            }

            return null;
        }

        /// <summary>
        /// Unlike SaveAsync, the DTO carries the existing ID and Created values, so the server can
        /// match the record it replaces. Cart items are flattened the same way as in SaveAsync.
        /// </summary>
        public override async Task<FensatixResponse> UpdateAsync(SRV srv)
        {
            var dto = new SrvDto()
            {
                Source = srv.Source,
                AssociatedUser = srv.AssociatedUser,
                LocationId = srv.Location.ID,
                LocationName = srv.Location.Name,
                SessionId = srv.sessionID,
                TransactionDate = srv.TransactionDate,
                Note = srv.Note,
                OtherCharges = srv.OtherCharges,
                Discount = srv.Discount,
                Status = srv.Status,
                TotalAmount = srv.TotalAmount,
                ID = srv.ID,
                Created = srv.Created,
            };

            foreach (var item in srv.CartItems)
            {
                dto.CartItems.Add(new CartItemDTO()
                {
                    Item = new SaleableDTO()
                    {
                        Type = item.Item is Fensatix.Core.Inventory ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString(),
                        ID = item.Item.ID
                    },
                    DiscountAmount = item.DiscountAmount,
                    DiscountType = item.DiscountType,
                    Quantity = item.Quantity,
                    UnitCost = item.UnitCost,
                    UnitPrice = item.UnitPrice
                });
            }

            // The ID in the path and the ID in the body both come from srv.ID. The response body
            // is not read, so the local object is not refreshed from the server.
            var result = await _http.PutAsJsonAsync($"/api/srv/{srv.ID}", dto);

            if(result.IsSuccessStatusCode)
                return FensatixResponse.Success;

            return FensatixResponse.Failure;
        }
    }
}
