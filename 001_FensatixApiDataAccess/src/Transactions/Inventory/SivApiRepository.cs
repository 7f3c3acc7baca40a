/*
 * Converts SIV records between the domain model and the HTTP API under /api/siv, in both
 * directions. The two read methods rebuild SIV and CartItem objects from SivDto data. They resolve
 * each location ID and item ID through the static AllById lookups of
 * BusinessLocationApiRepository, InventoryApiRepository and ServiceApiRepository, so those lookups
 * must already hold every ID the server returns. The save and update methods flatten a SIV into a
 * SivDto and tag each cart item with a type-name string. The read methods later compare that
 * string to choose which item lookup to search. A non-success status or a null body gives null or
 * FensatixResponse.Failure, not a partial result.
 */
using System.Globalization;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using Fensatix.DTO.InventoryManagement;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Has no state of its own: every request goes through the _http client supplied to the base
    /// ApiRepository constructor.
    /// </summary>
    public class SivApiRepository : ApiRepository<SIV>
    {
        public SivApiRepository(HttpClient httpClient) : base(httpClient)
        {
        }

        /// <summary>
        /// Returns null both for a non-success status, such as a missing ID, and for a success
        /// status whose body deserializes to null.
        /// </summary>
        public override async Task<SIV?> RetrieveAsync(int id)
        {
            var response = await _http.GetAsync($"/api/siv/{id}");

            if (response.IsSuccessStatusCode)
            {
                var dto = await response.Content.ReadFromJsonAsync<SivDto>();

                if (dto != null)
                {
                    // The constructor takes the destination first and the location third, both
                    // looked up by ID. Saved is set to true on every SIV rebuilt from server data.
                    var siv = new SIV(
                        BusinessLocationApiRepository.AllById[dto.DestinationID], 
                        dto.AssociatedUser,
                        BusinessLocationApiRepository.AllById[dto.LocationId]
                        )
                    {
                        ID = dto.ID,
                        Created = dto.Created,
                        sessionID = dto.SessionId,
                        TransactionDate = dto.TransactionDate,
                        TotalAmount = dto.TotalAmount,
                        Note = dto.Note,
                        OtherCharges = dto.OtherCharges,
                        Discount = dto.Discount,
                        Status = dto.Status,
                        Saved = true,
                    };

                    foreach(var cartItem in dto.CartItems)
                    {
                        // The tag is compared with the full type name of InventoryDTO. Any other
                        // string, including the ServiceDTO name that the save and update methods
                        // write for non-inventory items, sends the lookup to ServiceApiRepository.
                        // Unit cost and price are copied from the DTO after the CartItem
                        // constructor runs, so they replace whatever that constructor set.
                        siv.CartItems.Add(new CartItem((cartItem.Item.Type == typeof(InventoryDTO).ToString())
                            ? InventoryApiRepository.AllById[cartItem.Item.ID]
                            : ServiceApiRepository.AllById[cartItem.Item.ID], 
                            cartItem.Quantity, cartItem.DiscountType, cartItem.DiscountAmount)
                            { UnitCost = cartItem.UnitCost, UnitPrice = cartItem.UnitPrice });
                    }
                    return siv;
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the same mapping as RetrieveAsync for each returned record, keeping the server's
        /// order.
        /// </summary>
        public async Task<List<SIV>?> GetManyAsync(DateTime startDate, DateTime endDate)
        {
            // The dates are formatted in the sortable ISO form under the invariant culture.
            var response = await _http.GetAsync($"/api/siv?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}");

            if (response.IsSuccessStatusCode)
            {
                var dtos = await response.Content.ReadFromJsonAsync<List<SivDto>>();
                // A null body gives null, while an empty JSON array gives an empty list, so
                // callers can tell a failure from no results.
                if (dtos != null)
                {
                    List<SIV> sivs = new();
                    foreach (var dto in dtos)
                    {
                        var siv = new SIV(
                            BusinessLocationApiRepository.AllById[dto.DestinationID],
                            dto.AssociatedUser, 
                            BusinessLocationApiRepository.AllById[dto.LocationId]
                            )
                        {
                            ID = dto.ID,
                            Created = dto.Created,
                            sessionID = dto.SessionId,
                            TransactionDate = dto.TransactionDate,
                            TotalAmount = dto.TotalAmount,
                            Note = dto.Note,
                            OtherCharges = dto.OtherCharges,
                            Discount = dto.Discount,
                            Status = dto.Status,
                            Saved = true,
                        };

                        foreach (var cartItem in dto.CartItems)
                        {
                            siv.CartItems.Add(new CartItem((cartItem.Item.Type == typeof(InventoryDTO).ToString())
                                ? InventoryApiRepository.AllById[cartItem.Item.ID]
                                : ServiceApiRepository.AllById[cartItem.Item.ID],
                                cartItem.Quantity, cartItem.DiscountType, cartItem.DiscountAmount)
                            { UnitCost = cartItem.UnitCost, UnitPrice = cartItem.UnitPrice });
                        }

                        sivs.Add(siv);
                    }

                    return sivs;
                }
            }

            return null;
        }

        /// <summary>
        /// Only the status code counts here; any response body is ignored.
        /// </summary>
        public override async Task<FensatixResponse> DeleteAsync(int id)
        {
            var response = await _http.DeleteAsync($"/api/siv/{id}");

            if (response.IsSuccessStatusCode)
                return FensatixResponse.Success;

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// ID and Created are not sent. On success they are copied back from the server's reply
        /// onto the same SIV instance.
        /// </summary>
        public override async Task<FensatixResponse> SaveAsync(SIV siv)
        {
            // LocationName is sent here, but the read methods never read it back; they take the
            // location only from AllById.
            var dto = new SivDto()
            {
                DestinationID = siv.Destination.ID,
                AssociatedUser = siv.AssociatedUser,
                LocationId = siv.Location.ID,
                LocationName = siv.Location.Name,
                SessionId = siv.sessionID,
                TransactionDate = siv.TransactionDate,
                Note = siv.Note,
                OtherCharges = siv.OtherCharges,
                Discount = siv.Discount,
                Status = siv.Status,
                TotalAmount = siv.TotalAmount,
            };
            foreach (var cartItem in siv.CartItems)
            {
                dto.CartItems.Add(new Fensatix.DTO.Base.CartItemDTO()
                {
                    Item = new SaleableDTO()
                    {
                        ID = cartItem.Item.ID,
                        Type = (cartItem.Item is Fensatix.Core.Inventory) 
                        ? typeof(InventoryDTO).ToString()
                            : typeof(ServiceDTO).ToString(),
                    },
                    DiscountAmount= cartItem.DiscountAmount,
                    DiscountType= cartItem.DiscountType,
                    Quantity= cartItem.Quantity,
                    UnitCost= cartItem.UnitCost,
                    UnitPrice= cartItem.UnitPrice,
                });
            }

            var response = await _http.PostAsJsonAsync("/api/siv", dto);

            if (response.IsSuccessStatusCode)
            {
                var returned = await response.Content.ReadFromJsonAsync<SivDto>();
                // A success status with a null body still reports Failure, and the SIV keeps its
                // old ID and Created.
                if (returned != null)
                {
                    siv.ID = returned.ID;
                    siv.Created = returned.Created;

                    return FensatixResponse.Success;
                }
            }

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Unlike SaveAsync, this sends ID and Created in the body and puts the ID in the URL. The
        /// reply body is never read, so any change the server makes is not copied back onto the
        /// SIV.
        /// </summary>
        public override async Task<FensatixResponse> UpdateAsync(SIV siv)
        {
            var dto = new SivDto()
            {
                DestinationID = siv.Destination.ID,
                AssociatedUser = siv.AssociatedUser,
                LocationId = siv.Location.ID,
                LocationName = siv.Location.Name,
                SessionId = siv.sessionID,
                TransactionDate = siv.TransactionDate,
                Note = siv.Note,
                OtherCharges = siv.OtherCharges,
                Discount = siv.Discount,
                Status = siv.Status,
                TotalAmount = siv.TotalAmount,
                ID = siv.ID,
                Created = siv.Created,
            };
            foreach (var cartItem in siv.CartItems)
            {
                dto.CartItems.Add(new Fensatix.DTO.Base.CartItemDTO()
                {
                    Item = new SaleableDTO()
                    {
                        ID = cartItem.Item.ID,
                        Type = (cartItem.Item is Fensatix.Core.Inventory)
                        ? typeof(InventoryDTO).ToString()
                            : typeof(ServiceDTO).ToString(),
                    },
                    DiscountAmount = cartItem.DiscountAmount,
                    DiscountType = cartItem.DiscountType,
                    Quantity = cartItem.Quantity,
                    UnitCost = cartItem.UnitCost,
                    UnitPrice = cartItem.UnitPrice,
                });
            }

            var response = await _http.PutAsJsonAsync($"/api/siv/{siv.ID}", dto);

            if (response.IsSuccessStatusCode)
                return FensatixResponse.Success;
            return FensatixResponse.Failure;
        }
    }
}
