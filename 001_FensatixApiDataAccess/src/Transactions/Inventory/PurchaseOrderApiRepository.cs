/*
 * Converts purchase orders between the core PurchaseOrder model and PurchaseOrderDto, and moves
 * them over HTTP through the /api/purchaseorder endpoints. On reads, a DTO becomes a core object
 * by looking up its supplier, location, inventory and service objects by ID in static AllById
 * collections. These are indexed directly, with no missing-key check. On writes, each cart item
 * becomes a CartItemDTO whose Type holds the full type name of InventoryDTO or ServiceDTO, the
 * same string that reads compare against to choose a lookup. CreateNewAsync builds a restocking
 * order from cached inventory and saves it through SaveAsync.
 */
using System.Globalization;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using Fensatix.DTO.Base;
using Fensatix.DTO.InventoryManagement;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    public class PurchaseOrderApiRepository : ApiRepository<PurchaseOrder>
    {
        public PurchaseOrderApiRepository(HttpClient httpClient) : base(httpClient)
        {
        }

        /// <summary>
        /// Only the status code decides the result, as Success for a success status and Failure
        /// otherwise, and the response body is never read.
        /// </summary>
        public override async Task<FensatixResponse> DeleteAsync(int id) =>
            (await _http.DeleteAsync($"/api/purchaseorder/{id}")).IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;

        /// <summary>
        /// Returns null when the status is not a success or the body deserializes to null, so
        /// callers must handle a missing order as null rather than as an exception.
        /// </summary>
        public override async Task<PurchaseOrder?> RetrieveAsync(int id)
        {
            var response = await _http.GetAsync($"/api/purchaseorder/{id}");
            if (response.IsSuccessStatusCode)
            {
                var dto = await response.Content.ReadFromJsonAsync<PurchaseOrderDto>();
                if (dto is not null)
                {
                    // Saved is set to true because the order came from the server. This mapping is
                    // repeated in GetManyAsync, so a new DTO field has to be copied in both
                    // places.
                    var purchaseOrder = new PurchaseOrder(SupplierApiRepository.AllById[dto.SupplierId], dto.AssociatedUser, BusinessLocationApiRepository.AllById[dto.LocationId])
                    {
                        ID = dto.ID,
                        Created = dto.Created,
                        sessionID = dto.SessionId,
                        TransactionDate = dto.TransactionDate,
                        DueDate = dto.DueDate,
                        Note = dto.Note,
                        OtherCharges = dto.OtherCharges,
                        Discount = dto.Discount,
                        Status = dto.Status,
                        Saved = true,
                        TotalAmount = dto.TotalAmount,
                    };

                    foreach (var item in dto.CartItems)
                    {
                        // Only a Type equal to the InventoryDTO type name is resolved through the
                        // inventory lookup, and any other value goes to the service lookup. Unit
                        // cost and price are set after construction because the constructor takes
                        // only quantity and discount.
                        purchaseOrder.CartItems.Add(new CartItem(item.Item.Type == typeof(InventoryDTO).ToString() ? InventoryApiRepository.AllById[item.Item.ID] : ServiceApiRepository.AllById[item.Item.ID], item.Quantity, item.DiscountType, item.DiscountAmount)
                        {
                            UnitCost = item.UnitCost,
                            UnitPrice = item.UnitPrice
                        });
                    }

                    return purchaseOrder;
                }
            }

            return default;
        }

        /// <summary>
        /// Posts the order without ID or Created, which the server supplies. Failure is returned
        /// when the status is not a success or the body is null.
        /// </summary>
        public override async Task<FensatixResponse> SaveAsync(Core.PurchaseOrder entity)
        {
            var supplier = (Supplier)entity.Supplier;
            var po = new PurchaseOrderDto()
            {
                AssociatedUser = entity.AssociatedUser,
                SupplierId = entity.Supplier.ID,
                LocationId = entity.Location.ID,
                LocationName = entity.Location.Name,
                SessionId = entity.sessionID,
                TransactionDate = entity.TransactionDate,
                Note = entity.Note,
                OtherCharges = entity.OtherCharges,
                Discount = entity.Discount,
                Status = entity.Status,
                TotalAmount = entity.TotalAmount,
                DueDate = entity.DueDate,
            };

            foreach (var item in entity.CartItems)
            {
                po.CartItems.Add(new CartItemDTO()
                {
                    Item = new Fensatix.DTO.InventoryManagement.SaleableDTO()
                    {
                        ID = item.Item.ID,
                        Type = item.Item is Core.Inventory ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString(),
                    },
                    DiscountAmount = item.DiscountAmount,
                    DiscountType = item.DiscountType,
                    Quantity = item.Quantity,
                    UnitCost = item.UnitCost,
                    UnitPrice = item.UnitPrice,
                });
            }

            var response = await _http.PostAsJsonAsync("/api/purchaseorder", po);
            if (response.IsSuccessStatusCode)
            {
                var result = await response.Content.ReadFromJsonAsync<PurchaseOrderDto>();

                if (result is not null)
                {
                    // The entity is changed only after a non-null reply, so a failed save leaves
                    // its ID and Created as they were.
                    entity.ID = result.ID;
                    entity.Created = result.Created;
                    return FensatixResponse.Success;
                }
            }

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Unlike SaveAsync, this also sends ID and Created, and it targets the path for the
        /// entity's own ID. The reply body is ignored, so nothing server-side flows back into the
        /// entity.
        /// </summary>
        public override async Task<FensatixResponse> UpdateAsync(Core.PurchaseOrder entity)
        {
            var po = new PurchaseOrderDto()
            {
                AssociatedUser = entity.AssociatedUser,
                SupplierId = entity.Supplier.ID,
                LocationId = entity.Location.ID,
                LocationName = entity.Location.Name,
                SessionId = entity.sessionID,
                TransactionDate = entity.TransactionDate,
                Note = entity.Note,
                OtherCharges = entity.OtherCharges,
                Discount = entity.Discount,
                Status = entity.Status,
                TotalAmount = entity.TotalAmount,
                DueDate = entity.DueDate,

                ID = entity.ID,
                Created = entity.Created,
            };

            foreach (var item in entity.CartItems)
            {
                po.CartItems.Add(new CartItemDTO()
                {
                    Item = new Fensatix.DTO.InventoryManagement.SaleableDTO()
                    {
                        ID = item.Item.ID,
                        Type = item.Item is Core.Inventory ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString(),
                    },
                    DiscountAmount = item.DiscountAmount,
                    DiscountType = item.DiscountType,
                    Quantity = item.Quantity,
                    UnitCost = item.UnitCost,
                    UnitPrice = item.UnitPrice,
                });
            }

            var response = await _http.PutAsJsonAsync($"/api/purchaseorder/{entity.ID}", po);

            return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
        }

        /// <summary>
        /// Selects each active cached inventory entry whose availability at the session's location
        /// is not Ok. It orders the gap up to the optimum quantity: with OptimumQuantity 50 and a
        /// current balance of 12, the cart item asks for 38.
        /// </summary>
        public static async Task<FensatixResponse> CreateNewAsync()
        {
            var alert = InventoryCache.ActiveInventory.Where(x => x.Product.GetAvailabilityAtLocation(ActivitySession.CurrentSession.Location.ID) != ProductAvailability.Ok);
            List<CartItem> items = new();

            foreach (var item in alert)
            {
                // UnitPrice is set to the unit cost as well, so a purchase line is priced at what
                // the item costs.
                items.Add(new(item, item.Product.OptimumQuantity - item.Product.GetCurrentBalanceAtLocation(ActivitySession.CurrentSession.Location.ID))
                {
                    UnitPrice = item.UnitCost,
                    UnitCost = item.UnitCost,
                });
            }

            // The order uses the default supplier, the session's host user ID and the session's
            // location, the same location used above for availability and balance.
            var po = new Core.PurchaseOrder(SupplierApiRepository.Default, ActivitySession.CurrentSession.HostUser.ID, ActivitySession.CurrentSession.Location);
            foreach (var item in items)
            {
                po.CartItems.Add(item);
            }

            // A separate repository is built on the shared ApiClientProvider client, because this
            // method is static and has no _http of its own.
            await new PurchaseOrderApiRepository(ApiClientProvider.HttpClient).SaveAsync(po);

            return new FensatixResponse(true, "Success");
        }

        public async Task<List<PurchaseOrder>?> GetManyAsync(DateTime startDate, DateTime endDate)
        {
            // The dates are sent in the invariant sortable format, so the query text does not
            // depend on the client's culture.
            var response = await _http.GetAsync($"/api/purchaseorder?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}");
            if (response.IsSuccessStatusCode)
            {
                // A null body or a failed status yields null, while an empty JSON array yields an
                // empty list. Callers can therefore tell "no orders in range" apart from a failed
                // request.
                var pos = await response.Content.ReadFromJsonAsync<List<PurchaseOrderDto>>();
                if (pos is not null)
                {
                    var purchaseOrders = new List<PurchaseOrder>();
                    foreach (var dto in pos)
                    {
                        // Each DTO is mapped exactly as in RetrieveAsync. Any supplier, location
                        // or item ID missing from the lookups stops the whole list from being
                        // built.
                        var purchaseOrder = new PurchaseOrder(SupplierApiRepository.AllById[dto.SupplierId], dto.AssociatedUser, BusinessLocationApiRepository.AllById[dto.LocationId])
                        {
                            ID = dto.ID,
                            Created = dto.Created,
                            sessionID = dto.SessionId,
                            TransactionDate = dto.TransactionDate,
                            DueDate = dto.DueDate,
                            Note = dto.Note,
                            OtherCharges = dto.OtherCharges,
                            Discount = dto.Discount,
                            Status = dto.Status,
                            Saved = true,
                            TotalAmount = dto.TotalAmount,
                        };

                        foreach (var item in dto.CartItems)
                        {
                            purchaseOrder.CartItems.Add(new CartItem(item.Item.Type == typeof(InventoryDTO).ToString() ? InventoryApiRepository.AllById[item.Item.ID] : ServiceApiRepository.AllById[item.Item.ID], item.Quantity, item.DiscountType, item.DiscountAmount)
                            {
                                UnitCost = item.UnitCost,
                                UnitPrice = item.UnitPrice
                                
                            });
                        }

                        // Orders keep the sequence in which the server returned them, because
                        // nothing here sorts or filters them.
                        purchaseOrders.Add(purchaseOrder);
                    }

                    return purchaseOrders;
                }
            }

            return default;
        }
    }
}
