/*
 * Maps sales between the client's Sale model and the server's SaleDto, and moves them over HTTP to
 * the /api/sale endpoints. Incoming sales are rebuilt by looking up their customer, their location
 * and each line's inventory or service item in the static AllById caches of other repositories, so
 * those caches must be filled before any sale is read. Outgoing sales are flattened to ids and
 * names. Each line's item is tagged with the full type name of InventoryDTO or ServiceDTO, so the
 * reading side can pick the right cache. On a non-success status every call reports Failure or
 * returns null; results come from the HTTP status alone.
 */
using System.Globalization;
using System.Net.Http.Json;
using Fensatix.Core;
using Fensatix.ApiDataAccess.Base;
using Fensatix.DTO.Base;
using Fensatix.DTO.Transactions.Inventory;
using Fensatix.ApiDataAccess.Inventory;

namespace Fensatix.ApiDataAccess.Transactions.Inventory;

/// <summary>
/// All requests go through the HttpClient passed to the base class as _http, and the relative paths
/// below need a base address on that client.
/// </summary>
public class SaleApiRepository : ApiRepository<Sale>
{
    public SaleApiRepository(HttpClient httpClient) : base(httpClient) { }

    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        // Success depends only on a 2xx status; the response body is never read.
        var response = await _http.DeleteAsync($"/api/sale/{id}");

        if (response.IsSuccessStatusCode)
            return FensatixResponse.Success;

        return FensatixResponse.Failure;
    }

    public override async Task<Sale?> RetrieveAsync(int id)
    {
        // Returns null both when the status is not 2xx and when the body deserializes to null.
        var response = await _http.GetAsync($"/api/sale/{id}");

        if (response.IsSuccessStatusCode)
        {
            var saleDto = await response.Content.ReadFromJsonAsync<SaleDto>();

            if (saleDto is not null)
            {
                return FromDto(saleDto);
            }
        }

        return null;
    }

    /// <summary>
    /// A sale rebuilt from what the server sends, with its client, location and items taken from
    /// the caches.
    /// </summary>
    internal static Sale FromDto(SaleDto saleDto)
    {
        // The caches are indexed directly, so a customer or location id that is not cached is not
        // handled here. Saved is set to true, so the rebuilt sale is marked as already stored.
        var sale = new Sale(ClientApiRepository.AllById[saleDto.CustomerId],
                        saleDto.AssociatedUser,
                        BusinessLocationApiRepository.AllById[saleDto.LocationId])
        {
            ID = saleDto.ID,
            Created = saleDto.Created,
            sessionID = saleDto.SessionId,
            TransactionDate = saleDto.TransactionDate,
            DueDate = saleDto.DueDate,
            Note = saleDto.Note,
            AmountPaid = saleDto.AmountPaid,
            OtherCharges = saleDto.OtherCharges,
            Discount = saleDto.Discount,
            Status = saleDto.Status,
            Saved = true
        };

        foreach (var item in saleDto.CartItems)
        {
            // The tag must equal exactly the full name that ToDto writes for InventoryDTO; any
            // other string, including a ServiceDTO tag, is looked up in the service cache.
            // UnitCost and UnitPrice are then set to the server's line values.
            sale.CartItems.Add(new CartItem(item.Item.Type == "Fensatix.DTO.InventoryManagement.InventoryDTO" ?
                           InventoryApiRepository.AllById[item.Item.ID] : ServiceApiRepository.AllById[item.Item.ID],
                           item.Quantity, item.DiscountType, item.DiscountAmount)
            {
                UnitCost = item.UnitCost,
                UnitPrice = item.UnitPrice
            });
        }

        return sale;
    }

    /// <summary>
    /// The sale as SaveAsync sends it, with its lines.
    /// </summary>
    internal static SaleDto ToDto(Sale entity)
    {
        // The VAT figures and computed totals are sent here, but FromDto does not read them back.
        // ID and Created stay at their defaults, and SaveAsync fills them from the reply.
        var saleDto = new SaleDto
        {
            CustomerId = entity.Customer.ID,
            CustomerName = entity.Customer.Name,
            AssociatedUser = entity.AssociatedUser,
            LocationId = entity.Location.ID,
            LocationName = entity.Location.Name,
            SessionId = entity.sessionID,
            TransactionDate = entity.TransactionDate,
            DueDate = entity.DueDate,
            Note = entity.Note,
            AmountPaid = entity.AmountPaid,
            OtherCharges = entity.OtherCharges,
            Discount = entity.Discount,
            Status = entity.Status,
            TotalAmount = entity.TotalAmount,
            VatAmount = entity.Vat,
            VatInclusiveTotal = entity.VatInclusiveTotal,
        };

        foreach (var cartItem in entity.CartItems)
        {
            // typeof(...).ToString() yields the namespace-qualified type name, which is the string
            // FromDto compares against. Any item that is not a Fensatix.Core.Inventory is tagged
            // as a service.
            saleDto.CartItems.Add(new CartItemDTO
            {
                Item = new()
                {
                    Type = cartItem.Item is Fensatix.Core.Inventory ? typeof(DTO.InventoryManagement.InventoryDTO).ToString() :
                           typeof(DTO.InventoryManagement.ServiceDTO).ToString(),
                    ID = cartItem.Item.ID,
                },
                DiscountAmount = cartItem.DiscountAmount,
                DiscountType = cartItem.DiscountType,
                Quantity = cartItem.Quantity,
                UnitCost = cartItem.UnitCost,
                UnitPrice = cartItem.UnitPrice,
                VatAmount = cartItem.VatAmount,
                VatRate = cartItem.VatRate,
            });
        }

        return saleDto;
    }

    public override async Task<FensatixResponse> SaveAsync(Sale entity)
    {
        var saleDto = ToDto(entity);

        // The new sale is posted to the collection path, and the saved DTO is expected back in the
        // reply body.
        var response = await _http.PostAsJsonAsync("/api/sale", saleDto);
        var content = response.Content;
        await content.ReadAsStringAsync();

        if (response.IsSuccessStatusCode)
        {
            var savedDto = await response.Content.ReadFromJsonAsync<SaleDto>();

            if (savedDto is not null)
            {
                // Only ID and Created are copied back onto the entity, and other values in the
                // reply are dropped. A 2xx reply whose body reads as null is reported as Failure.
                entity.ID = savedDto.ID;
                entity.Created = savedDto.Created;

                return FensatixResponse.Success;
            }
        }

        return FensatixResponse.Failure;
    }

    public override async Task<FensatixResponse> UpdateAsync(Sale entity)
    {
        // The DTO is built by hand instead of with ToDto. ID and Created are included, while
        // VatAmount, VatInclusiveTotal and each line's VatAmount and VatRate are not sent.
        var saleDto = new SaleDto
        {
            CustomerId = entity.Customer.ID,
            CustomerName = entity.Customer.Name,
            AssociatedUser = entity.AssociatedUser,
            LocationId = entity.Location.ID,
            LocationName = entity.Location.Name,
            SessionId = entity.sessionID,
            TransactionDate = entity.TransactionDate,
            DueDate = entity.DueDate,
            Note = entity.Note,
            AmountPaid = entity.AmountPaid,
            OtherCharges = entity.OtherCharges,
            Discount = entity.Discount,
            Status = entity.Status,
            TotalAmount = entity.TotalAmount,
            Created = entity.Created,
            ID = entity.ID

        };

        foreach (var cartItem in entity.CartItems)
        {
            saleDto.CartItems.Add(new CartItemDTO
            {
                Item = new()
                {
                    Type = cartItem.Item is Fensatix.Core.Inventory ? typeof(DTO.InventoryManagement.InventoryDTO).ToString() :
                           typeof(DTO.InventoryManagement.ServiceDTO).ToString(),
                    ID = cartItem.Item.ID,
                },
                DiscountAmount = cartItem.DiscountAmount,
                DiscountType = cartItem.DiscountType,
                Quantity = cartItem.Quantity,
                UnitCost = cartItem.UnitCost,
                UnitPrice = cartItem.UnitPrice
            });
        }

        // The sale id is sent both in the path and in the body, and nothing on the entity changes
        // after the call.
        var response = await _http.PutAsJsonAsync($"/api/sale/{entity.ID}", saleDto);

        if (response.IsSuccessStatusCode)
        {
            return FensatixResponse.Success;
        }

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Sends the same fields as UpdateAsync, but posts them to the markascredit action instead of
    /// updating the record.
    /// </summary>
    public async Task<FensatixResponse> MarkAsCreditAsync(Sale entity)
    {
        var saleDto = new SaleDto
        {
            CustomerId = entity.Customer.ID,
            CustomerName = entity.Customer.Name,
            AssociatedUser = entity.AssociatedUser,
            LocationId = entity.Location.ID,
            LocationName = entity.Location.Name,
            SessionId = entity.sessionID,
            TransactionDate = entity.TransactionDate,
            DueDate = entity.DueDate,
            Note = entity.Note,
            AmountPaid = entity.AmountPaid,
            OtherCharges = entity.OtherCharges,
            Discount = entity.Discount,
            Status = entity.Status,
            TotalAmount = entity.TotalAmount,
            Created = entity.Created,
            ID = entity.ID

        };

        foreach (var cartItem in entity.CartItems)
        {
            saleDto.CartItems.Add(new CartItemDTO
            {
                Item = new()
                {
                    Type = cartItem.Item is Fensatix.Core.Inventory ? typeof(DTO.InventoryManagement.InventoryDTO).ToString() :
                           typeof(DTO.InventoryManagement.ServiceDTO).ToString(),
                    ID = cartItem.Item.ID,
                },
                DiscountAmount = cartItem.DiscountAmount,
                DiscountType = cartItem.DiscountType,
                Quantity = cartItem.Quantity,
                UnitCost = cartItem.UnitCost,
                UnitPrice = cartItem.UnitPrice
            });
        }


        // The query carries the id of ActivitySession.CurrentSession. That id may differ from the
        // sale's own sessionID, which also goes in the body.
        var response = await _http.PostAsJsonAsync($"/api/sale/markascredit?sessionId={ActivitySession.CurrentSession.ID}", saleDto);

        if (response.IsSuccessStatusCode)
        {
            // Status changes locally only after a 2xx reply, so a failed call leaves the sale
            // unchanged.
            entity.Status = InvoiceStatus.CreditSale;

            return FensatixResponse.Success;
        }

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Completes at once with Failure; no request is sent and the sale is not touched.
    /// </summary>
    public static Task<FensatixResponse> ChargeClientWallet(Sale sale)
    {
        return Task.FromResult(FensatixResponse.Failure);
    }

    /// <summary>
    /// Completes at once with Failure; nothing is sent or removed.
    /// </summary>
    public Task<FensatixResponse> DeleteLocalAsync(Sale sale)
    {
        return Task.FromResult(FensatixResponse.Failure);
    }

    /// <summary>
    /// Fetches one page of sales between the two dates, together with the server's summary figures
    /// for the report.
    /// </summary>
    public async Task<SaleTransactionReport?> GetManyAsync(DateTime startDate,
              DateTime endDate,
              int pageNumber,
              int pageSize,
              IProgress<int>? progress = null)
    {
        // The dates are sent in the invariant sortable format, so the server
        // must accept that format.
        var response = await _http.GetAsync($"/api/sale?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}&pageNumber={pageNumber}&pageSize={pageSize}");

        if (response.IsSuccessStatusCode)
        {
            var transactionReportDto = await response.Content.ReadFromJsonAsync<SaleTransactionReportDto>();

            if (transactionReportDto is not null)
            {
                List<Sale> sales = [];

                // Each transaction is mapped the same way as in FromDto, with the same cache
                // lookups and the same type-name test. An uncached id is not handled here either.
                foreach (var transaction in transactionReportDto.Transactions)
                {
                    var sale = new Sale(
                        ClientApiRepository.AllById[transaction.CustomerId],
                        transaction.AssociatedUser,
                        BusinessLocationApiRepository.AllById[transaction.LocationId])
                    {
                        ID = transaction.ID,
                        Created = transaction.Created,
                        sessionID = transaction.SessionId,
                        TransactionDate = transaction.TransactionDate,
                        DueDate = transaction.DueDate,
                        Note = transaction.Note,
                        AmountPaid = transaction.AmountPaid,
                        OtherCharges = transaction.OtherCharges,
                        Discount = transaction.Discount,
                        Status = transaction.Status,
                        Saved = true
                    };

                    foreach (var item in transaction.CartItems)
                    {
                        sale.CartItems.Add(new CartItem(
                                item.Item.Type == "Fensatix.DTO.InventoryManagement.InventoryDTO" ?
                                InventoryApiRepository.AllById[item.Item.ID] :
                                ServiceApiRepository.AllById[item.Item.ID],
                                item.Quantity,
                                item.DiscountType,
                                item.DiscountAmount)
                        {
                            UnitCost = item.UnitCost,
                            UnitPrice = item.UnitPrice
                        });
                    }

                    sales.Add(sale);
                }

                // The count, total and profit are taken as the server reports them and are not
                // recomputed from this page of sales.
                return new SaleTransactionReport(transactionReportDto.NumberOfTransactions,
                    transactionReportDto.TotalOfTransactions,
                    transactionReportDto.Profit,
                    sales);
            }

        }

        // Null when the status is not 2xx or the body reads as null. An empty Transactions list
        // instead gives a report with no sales.
        return null;
    }

    /// <summary>
    /// Completes at once with Failure; no request is sent.
    /// </summary>
    public Task<FensatixResponse> SaveRemoteAsync(Sale sale) => Task.FromResult(FensatixResponse.Failure);
}
