/*
 * Converts Core.Purchase objects to PurchaseDto payloads and back, and exchanges them with the
 * purchase endpoints through the HttpClient the base class holds in _http. The read paths,
 * RetrieveAsync and GetManyAsync, rebuild purchases by looking up supplier, location, inventory
 * and service objects in other repositories' static AllById dictionaries, so those caches must be
 * loaded before any read. The write paths, SaveAsync, UpdateAsync and MarkAsCreditAsync, copy the
 * same fields into a new DTO. They differ in whether ID and Created are sent, which verb and route
 * they use, and whether the reply body is read. Each cart item carries a type string, the full
 * name of InventoryDTO or ServiceDTO, which tells a later read which cache to resolve the item ID
 * from.
 */
using System.Globalization;
using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using Fensatix.DTO.InventoryManagement;
using Fensatix.DTO.Transactions.Inventory;
using static System.Net.Mime.MediaTypeNames;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Maps Core.Purchase to and from PurchaseDto and calls the purchase endpoints of the web
    /// service. Failures come back as FensatixResponse.Failure or null rather than exceptions,
    /// except for cache lookup misses while reading.
    /// </summary>
    public class PurchaseApiRepository : ApiRepository<Core.Purchase>
    {
        /// <summary>
        /// The relative routes used below, such as "/api/purchase", only resolve if the client
        /// passed in has a BaseAddress. Without one, HttpClient throws on the first request.
        /// </summary>
        public PurchaseApiRepository(HttpClient httpClient) : base(httpClient) { }

        public override async Task<FensatixResponse> DeleteAsync(int id)
        {
            // Any non-success status, such as a 404 for an unknown id, becomes Failure. The
            // response body is not inspected.
            var response = await _http.DeleteAsync($"/api/purchase/{id}");
            if (response.IsSuccessStatusCode) return FensatixResponse.Success;
            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Returns null when the status is not a success or the body deserializes to null.
        /// Otherwise it returns a purchase with Saved set to true, marking it as one already stored
        /// on the server.
        /// </summary>
        public override async Task<Core.Purchase?> RetrieveAsync(int id)
        {
            var response = await _http.GetAsync($"/api/purchase/{id}");
            if (response.IsSuccessStatusCode)
            {
                var resultDTO = await response.Content.ReadFromJsonAsync<PurchaseDto>();
                if (resultDTO != null)
                {
                    // The supplier and location come from the other repositories' static caches,
                    // so the purchase shares those instances instead of holding copies. An id
                    // missing from either cache throws KeyNotFoundException.
                    var purchase = new Core.Purchase(SupplierApiRepository.AllById[resultDTO.SupplierId], resultDTO.AssociatedUser, BusinessLocationApiRepository.AllById[resultDTO.LocationId])
                    {
                        ID = resultDTO.ID,
                        Created = resultDTO.Created,
                        sessionID = resultDTO.SessionId,
                        TransactionDate = resultDTO.TransactionDate,
                        DueDate = resultDTO.DueDate,
                        Note = resultDTO.Note,
                        AmountPaid = resultDTO.AmountPaid,
                        OtherCharges = resultDTO.OtherCharges,
                        Discount = resultDTO.Discount,
                        Status = resultDTO.Status,
                        Saved = true
                    };

                    foreach (var cartItem in resultDTO.CartItems)
                    {
                        // The item's Type string is compared with the full name of InventoryDTO.
                        // Any other value, including the ServiceDTO name or null, sends the lookup
                        // to the service cache. Item, quantity and discount go through the
                        // CartItem constructor, and unit cost and price are then assigned from the
                        // stored values.
                        purchase.CartItems.Add(new Core.CartItem(cartItem.Item.Type == typeof(Fensatix.DTO.InventoryManagement.InventoryDTO).ToString() ? InventoryApiRepository.AllById[cartItem.Item.ID] : ServiceApiRepository.AllById[cartItem.Item.ID], cartItem.Quantity, cartItem.DiscountType, cartItem.DiscountAmount) { UnitCost = cartItem.UnitCost, UnitPrice = cartItem.UnitPrice });
                    }

                    // The purchase is returned with the fields and cart items above. TotalAmount
                    // is never read from the DTO.
                    return purchase;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null on a non-success status or a null body. An empty list means the server
        /// reported no purchases for the range.
        /// </summary>
        public async Task<List<Core.Purchase>?> GetManyAsync(DateTime startDate, DateTime endDate)
        {
            // The dates are sent in the invariant sortable format, so the query text does not
            // depend on the client's culture.
            var response = await _http.GetAsync($"/api/purchase?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}");
            await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                var resultDTOs = await response.Content.ReadFromJsonAsync<List<PurchaseDto>>();
                if (resultDTOs != null)
                {
                    var result = new List<Core.Purchase>();
                    foreach (var resultDTO in resultDTOs)
                    {
                        // This uses the same mapping as RetrieveAsync. A single supplier, location
                        // or item id missing from the caches throws and discards the whole list,
                        // not just that purchase.
                        var purchase = new Core.Purchase(SupplierApiRepository.AllById[resultDTO.SupplierId], resultDTO.AssociatedUser, BusinessLocationApiRepository.AllById[resultDTO.LocationId])
                        {
                            ID = resultDTO.ID,
                            Created = resultDTO.Created,
                            sessionID = resultDTO.SessionId,
                            TransactionDate = resultDTO.TransactionDate,
                            DueDate = resultDTO.DueDate,
                            Note = resultDTO.Note,
                            AmountPaid = resultDTO.AmountPaid,
                            OtherCharges = resultDTO.OtherCharges,
                            Discount = resultDTO.Discount,
                            Status = resultDTO.Status,
                            Saved = true
                        };

                        foreach (var cartItem in resultDTO.CartItems)
                        {
                            // The cart items are tagged and resolved by the same type-name test as
                            // in RetrieveAsync.
                            purchase.CartItems.Add(new Core.CartItem(cartItem.Item.Type == typeof(Fensatix.DTO.InventoryManagement.InventoryDTO).ToString() ? InventoryApiRepository.AllById[cartItem.Item.ID] : ServiceApiRepository.AllById[cartItem.Item.ID], cartItem.Quantity, cartItem.DiscountType, cartItem.DiscountAmount) { UnitCost = cartItem.UnitCost, UnitPrice = cartItem.UnitPrice });
                        }

                        result.Add(purchase);
                    }
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Sends a new purchase without ID or Created, then copies both from the server's reply
        /// into the entity so that later UpdateAsync calls target "/api/purchase/{ID}". If the post
        /// succeeds but the reply body deserializes to null, the method still returns Failure and
        /// the entity keeps its old ID.
        /// </summary>
        public override async Task<FensatixResponse> SaveAsync(Core.Purchase entity)
        {
            // Supplier and Location are dereferenced directly here and below, so both must be set
            // before saving.
            var purchaseDTO = new PurchaseDto()
            {
                SupplierId = entity.Supplier.ID,
                SupplierName = entity.Supplier.Name
            };

            //InventoryDTO
            purchaseDTO.AssociatedUser = entity.AssociatedUser;
            purchaseDTO.LocationId = entity.Location.ID;
            purchaseDTO.LocationName = entity.Location.Name;
            purchaseDTO.SessionId = entity.sessionID;
            purchaseDTO.TransactionDate = entity.TransactionDate;
            purchaseDTO.DueDate = entity.DueDate;
            purchaseDTO.Note = entity.Note;
            purchaseDTO.AmountPaid = entity.AmountPaid;
            purchaseDTO.OtherCharges = entity.OtherCharges;
            purchaseDTO.Discount = entity.Discount;
            purchaseDTO.Status = entity.Status;
            // TotalAmount is sent as the entity reports it, while the read paths never set it from
            // the DTO.
            purchaseDTO.TotalAmount = entity.TotalAmount;

            //CartItems            
            foreach (var cartItem in entity.CartItems)
            {
                // Each item is tagged with InventoryDTO's full type name when it is a
                // Core.Inventory, and with ServiceDTO's otherwise. The read paths test only for
                // the inventory name. This assumes PurchaseDto starts with a non-null CartItems
                // list.
                purchaseDTO.CartItems.Add(new() 
                {
                    Item = new()
                    {
                        Type = cartItem.Item is Core.Inventory ? typeof(Fensatix.DTO.InventoryManagement.InventoryDTO).ToString() : typeof(Fensatix.DTO.InventoryManagement.ServiceDTO).ToString(),
                        ID = cartItem.Item.ID                        
                    },
                    DiscountAmount = cartItem.DiscountAmount,
                    DiscountType = cartItem.DiscountType,
                    Quantity = cartItem.Quantity,
                    UnitCost = cartItem.UnitCost,
                    UnitPrice = cartItem.UnitPrice
                });
            }

            // PostAsJsonAsync serializes the DTO with System.Text.Json web defaults. These use
            // camelCase property names unless PurchaseDto overrides them.
            var response = await _http.PostAsJsonAsync("/api/purchase", purchaseDTO);
            if (response.IsSuccessStatusCode)
            {
                PurchaseDto? resultDTO = await response.Content.ReadFromJsonAsync<PurchaseDto>();
                if (resultDTO != null)
                {
                    // Only ID and Created are written back onto the caller's object. Saved and the
                    // other fields keep their local values.
                    entity.ID = resultDTO.ID;
                    entity.Created = resultDTO.Created;
                    return FensatixResponse.Success;
                }
            }

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Unlike SaveAsync, this sends ID and Created and uses PUT on the id route. The reply body
        /// is never read, so changes the server makes are not reflected in the entity.
        /// </summary>
        public override async Task<FensatixResponse> UpdateAsync(Core.Purchase entity)
        {
            var purchaseDTO = new PurchaseDto()
            {
                SupplierId = entity.Supplier.ID,
                SupplierName = entity.Supplier.Name
            };

            //InventoryDTO
            purchaseDTO.AssociatedUser = entity.AssociatedUser;
            purchaseDTO.LocationId = entity.Location.ID;
            purchaseDTO.LocationName = entity.Location.Name;
            purchaseDTO.SessionId = entity.sessionID;
            purchaseDTO.TransactionDate = entity.TransactionDate;
            purchaseDTO.DueDate = entity.DueDate;
            purchaseDTO.Note = entity.Note;
            purchaseDTO.AmountPaid = entity.AmountPaid;
            purchaseDTO.OtherCharges = entity.OtherCharges;
            purchaseDTO.Discount = entity.Discount;
            purchaseDTO.Status = entity.Status;
            purchaseDTO.TotalAmount = entity.TotalAmount;
            purchaseDTO.Created = entity.Created;
            // The id in the body matches the one in the route, because both are taken from
            // entity.ID.
            purchaseDTO.ID = entity.ID;

            //CartItems            
            foreach (var cartItem in entity.CartItems)
            {
                purchaseDTO.CartItems.Add(new()
                {
                    Item = new()
                    {
                        Type = cartItem.Item is Core.Inventory ? typeof(Fensatix.DTO.InventoryManagement.InventoryDTO).ToString() : typeof(Fensatix.DTO.InventoryManagement.ServiceDTO).ToString(),
                        ID = cartItem.Item.ID
                    },
                    DiscountAmount = cartItem.DiscountAmount,
                    DiscountType = cartItem.DiscountType,
                    Quantity = cartItem.Quantity,
                    UnitCost = cartItem.UnitCost,
                    UnitPrice = cartItem.UnitPrice
                });
            }

            // A zero ID, such as on an entity that was never saved, still produces a request to
            // "/api/purchase/0".
            var response = await _http.PutAsJsonAsync($"/api/purchase/{entity.ID}", purchaseDTO);
            if (response.IsSuccessStatusCode) return FensatixResponse.Success;

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Builds the same full payload as UpdateAsync, ID included, but POSTs it to a fixed route
        /// with no id segment. The purchase is therefore identified only by the ID inside the body.
        /// Status is sent as the entity currently holds it and is not changed locally on success.
        /// </summary>
        public async Task<FensatixResponse> MarkAsCreditAsync(Core.Purchase entity)
        {
            var purchaseDTO = new PurchaseDto()
            {
                SupplierId = entity.Supplier.ID,
                SupplierName = entity.Supplier.Name
            };

            //InventoryDTO
            purchaseDTO.AssociatedUser = entity.AssociatedUser;
            purchaseDTO.LocationId = entity.Location.ID;
            purchaseDTO.LocationName = entity.Location.Name;
            purchaseDTO.SessionId = entity.sessionID;
            purchaseDTO.TransactionDate = entity.TransactionDate;
            purchaseDTO.DueDate = entity.DueDate;
            purchaseDTO.Note = entity.Note;
            purchaseDTO.AmountPaid = entity.AmountPaid;
            purchaseDTO.OtherCharges = entity.OtherCharges;
            purchaseDTO.Discount = entity.Discount;
            purchaseDTO.Status = entity.Status;
            purchaseDTO.TotalAmount = entity.TotalAmount;
            purchaseDTO.Created = entity.Created;
            purchaseDTO.ID = entity.ID;

            //CartItems            
            foreach (var cartItem in entity.CartItems)
            {
                purchaseDTO.CartItems.Add(new()
                {
                    Item = new()
                    {
                        Type = cartItem.Item is Core.Inventory ? typeof(Fensatix.DTO.InventoryManagement.InventoryDTO).ToString() : typeof(Fensatix.DTO.InventoryManagement.ServiceDTO).ToString(),
                        ID = cartItem.Item.ID
                    },
                    DiscountAmount = cartItem.DiscountAmount,
                    DiscountType = cartItem.DiscountType,
                    Quantity = cartItem.Quantity,
                    UnitCost = cartItem.UnitCost,
                    UnitPrice = cartItem.UnitPrice
                });
            }

            // The route string has no interpolation holes, so it is sent exactly as written.
            var response = await _http.PostAsJsonAsync($"/api/purchase/markascredit", purchaseDTO);
            if (response.IsSuccessStatusCode) return FensatixResponse.Success;

            return FensatixResponse.Failure;
        }
    }
}
