/*
 * Moves inventory adjustments between the core Adjustment model and AdjustmentDto over HTTP, using
 * the /api/adjustment endpoints. Reads rebuild each core object by looking up its expense account,
 * location and each cart item's saleable in the static AllById collections of other repositories,
 * so those must already contain every ID the server returns. Writes flatten the core object back
 * into a DTO, copy the expense account field by field, and tag each cart item with the type name
 * of InventoryDTO or ServiceDTO. On the way back, that same type-name string picks which
 * collection the item is looked up in. Reads report failure as null, and writes report it as
 * FensatixResponse.Failure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using Fensatix.DTO.Base;
using Fensatix.DTO.InventoryManagement;
using Fensatix.DTO.Transactions;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Sends every request through the _http client held by the ApiRepository base class, with
    /// paths relative to that client's base address.
    /// </summary>
    public class AdjustmentApiRepository : ApiRepository<Core.Adjustment>
    {
        public AdjustmentApiRepository(HttpClient httpClient) : base(httpClient)
        {
        }

        /// <summary>
        /// Returns null when the status is not successful or the body deserializes to null. A
        /// successful empty JSON array gives an empty list, so callers can tell "no adjustments in
        /// range" apart from a failed call.
        /// </summary>
        public async Task<List<Core.Adjustment>> GetManyAsync(DateTime startDate, DateTime endDate)
        {
            // The dates are sent in the invariant sortable format, so the text does not depend on
            // the client's culture.
            var response = await _http.GetAsync($"/api/adjustment?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}");
            if (response.IsSuccessStatusCode)
            {
                // ReadFromJsonAsync throws rather than returning null on malformed JSON, so only a
                // literal null body reaches the null branch.
                var dtos = await response.Content.ReadFromJsonAsync<List<AdjustmentDto>>();
                if (dtos != null)
                {
                    var adjustments = new List<Core.Adjustment>();
                    foreach (var dto in dtos)
                    {
                        // Saved is set to true because the object came from the server. ID and
                        // Created are copied from the DTO rather than generated locally. The
                        // constructor lookups run before any cart item is added, so an unknown
                        // expense account or location stops the whole list from loading.
                        var adjustment =
                            new Core.Adjustment(ExpenseApiRepository.AllById[dto.ExpenseAccount.ID], dto.AssociatedUser,
                                BusinessLocationApiRepository.AllById[dto.LocationId])
                            {
                                ID = dto.ID,
                                Created = dto.Created,
                                sessionID = dto.SessionId,
                                TransactionDate = dto.TransactionDate,
                                Note = dto.Note,
                                OtherCharges = dto.OtherCharges,
                                Discount = dto.Discount,
                                Status = dto.Status,
                                Saved = true,
                                TotalAmount = dto.TotalAmount,
                                Explanation = dto.Explanation
                            };

                        // A DTO whose CartItems is null would throw here; an empty list just
                        // yields an adjustment with no items.
                        foreach (var cItem in dto.CartItems)
                        {
                            // Any Type string other than InventoryDTO's full type name, including
                            // null, is looked up in ServiceApiRepository. This mirrors the write
                            // side, which tags everything that is not Core.Inventory with
                            // ServiceDTO's name. UnitCost and UnitPrice are set after
                            // construction, so they override whatever values the CartItem
                            // constructor derives.
                            adjustment.CartItems.Add(new CartItem(cItem.Item.Type == typeof(InventoryDTO).ToString() ? InventoryApiRepository.AllById[cItem.Item.ID] : ServiceApiRepository.AllById[cItem.Item.ID], cItem.Quantity, cItem.DiscountType, cItem.DiscountAmount){UnitCost = cItem.UnitCost, UnitPrice = cItem.UnitPrice});
                        }

                        adjustments.Add(adjustment);
                    }
                    return adjustments;
                }
            }
            // Reached both on a non-success status and on a null body.
            return null;
        }


        /// <summary>
        /// Uses the same DTO-to-core mapping as GetManyAsync for a single record, so a change to
        /// one mapping needs the same change in the other. Returns null on a non-success status or
        /// a null body.
        /// </summary>
        public override async Task<Core.Adjustment> RetrieveAsync(int id)
        {
            var r = await _http.GetAsync($"/api/adjustment/{id}");

            if (r.IsSuccessStatusCode)
            {
                var dto = await r.Content.ReadFromJsonAsync<AdjustmentDto>();
                if (dto != null)
                {
                    var adjustment =
                        new Core.Adjustment(ExpenseApiRepository.AllById[dto.ExpenseAccount.ID], dto.AssociatedUser,
                            BusinessLocationApiRepository.AllById[dto.LocationId])
                        {
                            ID = dto.ID,
                            Created = dto.Created,
                            sessionID = dto.SessionId,
                            TransactionDate = dto.TransactionDate,
                            Note = dto.Note,
                            OtherCharges = dto.OtherCharges,
                            Discount = dto.Discount,
                            Status = dto.Status,
                            Saved = true,
                            TotalAmount = dto.TotalAmount,
                            Explanation = dto.Explanation
                        };

                    foreach (var cItem in dto.CartItems)
                    {

                            // Picks the item's source collection the same way as in GetManyAsync.
                            adjustment.CartItems.Add(new CartItem(cItem.Item.Type == typeof(InventoryDTO).ToString() ? InventoryApiRepository.AllById[cItem.Item.ID] : ServiceApiRepository.AllById[cItem.Item.ID], cItem.Quantity, cItem.DiscountType, cItem.DiscountAmount){UnitCost = cItem.UnitCost, UnitPrice = cItem.UnitPrice});
                    }

                    return adjustment;
                }
            }

            return null;
        }

        /// <summary>
        /// Leaves ID and Created out of the DTO so the server assigns them. On success it writes
        /// both back onto the caller's entity, so the same object can then be passed to
        /// UpdateAsync. Saved is not changed here.
        /// </summary>
        public override async Task<FensatixResponse> SaveAsync(Core.Adjustment entity)
        {
            // The expense account is sent as a full ExpenseDTO, including balances, although the
            // read path uses only its ID to find the local copy.
            var dto = new AdjustmentDto()
            {
                AssociatedUser = entity.AssociatedUser,
                LocationId = entity.Location.ID,
                LocationName = entity.Location.Name,
                SessionId = entity.sessionID,
                TransactionDate = entity.TransactionDate,
                Note = entity.Note,
                OtherCharges = entity.OtherCharges,
                Discount = entity.Discount,
                Status = entity.Status,
                TotalAmount = entity.TotalAmount,
                ExpenseAccount = new ExpenseDTO(entity.ExpenseAccount.Name, entity.ExpenseAccount.AssociatedUser)
                {
                    Description = entity.ExpenseAccount.Description,
                    AccountNumber = entity.ExpenseAccount.AccountNumber,
                    AccountType = entity.ExpenseAccount.AccountType,
                    OpeningBalance = entity.ExpenseAccount.OpeningBalance,
                    CurrentBalance = entity.ExpenseAccount.CurrentBalance,
                    IsInactive = entity.ExpenseAccount.IsInactive,
                    Created = entity.ExpenseAccount.Created,
                    ID = entity.ExpenseAccount.ID,
                },
                Explanation = entity.Explanation
            };

            foreach (var cartItem in entity.CartItems)
            {
                // Each cart item is sent as a type tag plus an ID, not the full item. The tag is
                // InventoryDTO's type name for Core.Inventory items and ServiceDTO's name for
                // everything else, which is exactly what the read path checks.
                dto.CartItems.Add(new CartItemDTO()
                {
                    Item = new SaleableDTO()
                    {
                        Type = cartItem.Item is Core.Inventory ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString(),
                        ID = cartItem.Item.ID
                    },
                    DiscountAmount = cartItem.DiscountAmount,
                    DiscountType = cartItem.DiscountType,
                    Quantity = cartItem.Quantity,
                    UnitCost = cartItem.UnitCost,
                    UnitPrice = cartItem.UnitPrice
                });
            }


            // Success needs both a 2xx status and a non-null body. A 2xx response with a null body
            // returns Failure and leaves the entity's ID unset, even though the server may have
            // stored the record.
            var r = await _http.PostAsJsonAsync("/api/adjustment", dto);
            if (r.IsSuccessStatusCode)
            {
                var retDTO = await r.Content.ReadFromJsonAsync<AdjustmentDto>();
                if (retDTO != null)
                {
                    entity.ID = retDTO.ID;
                    entity.Created = retDTO.Created;
                    return FensatixResponse.Success;
                }
            }

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Builds the same DTO as SaveAsync but also carries ID and Created, and puts the ID in the
        /// URL. The response body is not read, so the entity is not refreshed from the server.
        /// </summary>
        public override async Task<FensatixResponse> UpdateAsync(Core.Adjustment entity)
        {
            var dto = new AdjustmentDto()
            {
                AssociatedUser = entity.AssociatedUser,
                LocationId = entity.Location.ID,
                LocationName = entity.Location.Name,
                SessionId = entity.sessionID,
                TransactionDate = entity.TransactionDate,
                Note = entity.Note,
                OtherCharges = entity.OtherCharges,
                Discount = entity.Discount,
                Status = entity.Status,
                TotalAmount = entity.TotalAmount,
                ExpenseAccount = new ExpenseDTO(entity.ExpenseAccount.Name, entity.ExpenseAccount.AssociatedUser)
                {
                    Description = entity.ExpenseAccount.Description,
                    AccountNumber = entity.ExpenseAccount.AccountNumber,
                    AccountType = entity.ExpenseAccount.AccountType,
                    OpeningBalance = entity.ExpenseAccount.OpeningBalance,
                    CurrentBalance = entity.ExpenseAccount.CurrentBalance,
                    IsInactive = entity.ExpenseAccount.IsInactive,
                    Created = entity.ExpenseAccount.Created,
                    ID = entity.ExpenseAccount.ID,
                },
                Explanation = entity.Explanation,
                ID = entity.ID,
                Created = entity.Created
            };

            foreach (var cartItem in entity.CartItems)
            {
                dto.CartItems.Add(new CartItemDTO()
                {
                    Item = new SaleableDTO()
                    {
                        Type = cartItem.Item is Core.Inventory ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString(),
                        ID = cartItem.Item.ID
                    },
                    DiscountAmount = cartItem.DiscountAmount,
                    DiscountType = cartItem.DiscountType,
                    Quantity = cartItem.Quantity,
                    UnitCost = cartItem.UnitCost,
                    UnitPrice = cartItem.UnitPrice
                });
            }

            // An entity whose ID was never set by SaveAsync is sent with its default ID in the
            // path.
            var r = await _http.PutAsJsonAsync($"/api/adjustment/{entity.ID}", dto);
            if (r.IsSuccessStatusCode)
            {
                return FensatixResponse.Success;

            }

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Sends only the ID, and success is judged from the status code alone. Nothing in this
        /// class's own state is cleared, and the adjustment's items are left as they are in the
        /// other repositories' collections.
        /// </summary>
        public override async Task<FensatixResponse> DeleteAsync(int id)
        {
            var r = await _http.DeleteAsync($"/api/adjustment/{id}");
            if (r.IsSuccessStatusCode)
            {
                return FensatixResponse.Success;
            }

            return FensatixResponse.Failure;
        }
    }
}
