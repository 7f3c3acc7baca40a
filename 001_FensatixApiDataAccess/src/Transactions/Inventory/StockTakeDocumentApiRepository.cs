/*
 * Sends stock-take documents to /api/stocktake and rebuilds them from it, plus several calls that
 * change inventory on the server. Save and update flatten a document into a StockTakeDocumentDTO
 * that holds only the IDs of users and inventory items. Retrieve and list rebuild full objects by
 * looking those IDs up in the static AllById caches of InventoryApiRepository and
 * ApplicationUserApiRepository, which must already be loaded. AddItemsAsync,
 * ResetInventoryBalances and UpdateInventoryWithStockBalances change state held by the server. On
 * failure they return the HTTP reason phrase rather than a bare Failure.
 */
using System;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using Fensatix.Core.StockTaking;
using Fensatix.DTO.Stocktaking;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    public class StockTakeDocumentApiRepository : ApiRepository<StockTakeDocument>
    {
        public StockTakeDocumentApiRepository(HttpClient httpClient) : base(httpClient)
        {
        }

        public override async Task<FensatixResponse> DeleteAsync(int id)
        {
            var resultMessage = await _http.DeleteAsync($"/api/stocktake/{id}");

            if (resultMessage.IsSuccessStatusCode)
            {
                return FensatixResponse.Success;
            }

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Returns null on a non-success status or a null body.
        /// </summary>
        public override async Task<StockTakeDocument?> RetrieveAsync(int id)
        {
            var responseMessage = await _http.GetAsync($"/api/stocktake/{id}");

            if (responseMessage.IsSuccessStatusCode)
            {
                var result = await responseMessage.Content.ReadFromJsonAsync<StockTakeDocumentDTO>();

                if (result is not null)
                {
                    // CreatedBy arrives as an ID and is mapped to the cached user object.
                    var transactionDocument = new StockTakeDocument()
                    {
                        ID = result.ID,
                        StockDate = result.StockDate,
                        TotalValueAtCost = result.TotalValueAtCost,
                        TotalValueAtSale = result.TotalValueAtSale,
                        DocumentDate = result.DocumentDate,
                        CreatedBy = ApplicationUserApiRepository.AllById[result.CreatedBy],
                    };


                    foreach (var itemDto in result.Items)
                    {
                        var inventory = InventoryApiRepository.AllById[itemDto.InventoryItemId];
                        // Prices are not in the DTO. They are set from the cached inventory item's
                        // current UnitCost and UnitPrice.
                        transactionDocument.Items.Add(new StockItem(inventory, itemDto.Quantity, ApplicationUserApiRepository.AllById[itemDto.CountedById]) { CostPrice = inventory.UnitCost, SellingPrice = inventory.UnitPrice, ExpiryDate = itemDto.ExpiryDate }
                        );
                    }

                    // Participants also arrive as IDs, and each must be present in the user cache.
                    foreach (var participantId in result.ParticipantIds)
                    {
                        transactionDocument.Participants.Add(ApplicationUserApiRepository.AllById[participantId]);
                    }

                    return transactionDocument;
                }
            }

            return default;
        }

        public override async Task<FensatixResponse> SaveAsync(StockTakeDocument entity)
        {
            // ID is sent as the entity holds it. CreatedBy, and CountedBy on every line, must be
            // set, because their IDs are read here.
            var dto = new StockTakeDocumentDTO()
            {
                ID = entity.ID,
                StockDate = entity.StockDate,
                TotalValueAtCost = entity.TotalValueAtCost,
                TotalValueAtSale = entity.TotalValueAtSale,
                DocumentDate = entity.DocumentDate,
                CreatedBy = entity.CreatedBy.ID,
            };

            foreach (var item in entity.Items)
            {
                dto.Items.Add(new StockItemDto()
                {
                    InventoryItemId = item.InventoryItem.ID,
                    Quantity = item.Quantity,
                    CountedById = item.CountedBy.ID,
                    ExpiryDate = item.ExpiryDate,
                });
            }

            foreach (var participant in entity.Participants)
            {
                dto.ParticipantIds.Add(participant.ID);
            }

            var resultMessage = await _http.PostAsJsonAsync("/api/stocktake", dto);

            if (resultMessage.IsSuccessStatusCode)
            {
                var result = await resultMessage.Content.ReadFromJsonAsync<StockTakeDocumentDTO>();

                if (result is not null)
                {
                    // Only the new ID is copied back. Totals and dates keep the caller's values
                    // even if the server stored different ones.
                    entity.ID = result.ID;
                    return FensatixResponse.Success;
                }
            }

            return FensatixResponse.Failure;
        }

        public override async Task<FensatixResponse> UpdateAsync(StockTakeDocument entity)
        {
            // Same mapping as SaveAsync, sent with PUT to the entity's ID, so the document must
            // already be saved.
            var dto = new StockTakeDocumentDTO()
            {
                ID = entity.ID,
                StockDate = entity.StockDate,
                TotalValueAtCost = entity.TotalValueAtCost,
                TotalValueAtSale = entity.TotalValueAtSale,
                DocumentDate = entity.DocumentDate,
                CreatedBy = entity.CreatedBy.ID,
            };

            foreach (var item in entity.Items)
            {
                dto.Items.Add(new StockItemDto()
                {
                    InventoryItemId = item.InventoryItem.ID,
                    Quantity = item.Quantity,
                    CountedById = item.CountedBy.ID,
                    ExpiryDate = item.ExpiryDate,
                });
            }

            foreach (var participant in entity.Participants)
            {
                dto.ParticipantIds.Add(participant.ID);
            }

            var resultMessage = await _http.PutAsJsonAsync($"/api/stocktake/{entity.ID}", dto);

            if (resultMessage.IsSuccessStatusCode)
            {
                // The response body is not read, and only the status code decides the result.
                return FensatixResponse.Success;
            }

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Appends counted lines to a saved document; the server adds their value to its totals.
        /// Each line goes as IDs only, so its CountedBy must be set. Progress is reported in
        /// percent done.
        /// </summary>
        public async Task<FensatixResponse> AddItemsAsync(int stocktakeid, IEnumerable<IStockItem> items, IProgress<int>? progress = default)
        {
            // Progress is reported at two points only: 20 before the lines are mapped, and 100
            // once the request returns, whether it succeeded or not.
            progress?.Report(20);
            // ToList runs the projection at once, so a line with a null InventoryItem or CountedBy
            // throws here, before any request is sent.
            var dtos = items.Select(item => new StockItemDto()
            {
                InventoryItemId = item.InventoryItem.ID,
                Quantity = item.Quantity,
                CountedById = item.CountedBy.ID,
                ExpiryDate = item.ExpiryDate,
            }).ToList();

            var resultMessage = await _http.PostAsJsonAsync($"/api/stocktake/{stocktakeid}/additems", dtos);
            progress?.Report(100);

            if (resultMessage.IsSuccessStatusCode)
            {
                return FensatixResponse.Success;
            }

            // A failed response with no reason phrase gives the text "failed!".
            return new FensatixResponse(false, resultMessage.ReasonPhrase ?? "failed!");
        }

        /// <summary>
        /// Sets every inventory balance at the logged-in location to zero, so that items left out
        /// of a count end at nothing; the server allows it to an Admin or Super user only. The
        /// inventory cache keeps the old balances until it is refreshed.
        /// </summary>
        public async Task<FensatixResponse> ResetInventoryBalances()
        {
            // No body is sent, so the request carries no location or item data of its own.
            var resultMessage = await _http.PostAsync("/api/stocktake/resetinventory", null);

            if (resultMessage.IsSuccessStatusCode)
            {
                return FensatixResponse.Success;
            }

            return new FensatixResponse(false, resultMessage.ReasonPhrase ?? "failed!");
        }

        /// <summary>
        /// Sets each item counted in the saved document to the quantity counted (the sum of its
        /// lines). The inventory cache keeps the old balances until it is refreshed.
        /// </summary>
        public async Task<FensatixResponse> UpdateInventoryWithStockBalances(StockTakeDocument stockTakeDocument)
        {
            // Only the document's ID goes to the server, in the URL. The lines already stored on
            // the server are applied, and lines added to this object but never saved are ignored.
            var resultMessage = await _http.PostAsync($"/api/stocktake/{stockTakeDocument.ID}/updateinventory", null);

            if (resultMessage.IsSuccessStatusCode)
            {
                return FensatixResponse.Success;
            }

            return new FensatixResponse(false, resultMessage.ReasonPhrase ?? "failed!");
        }

        /// <summary>
        /// Returns null on a non-success status or a null body, and an empty list when the server
        /// sends an empty array.
        /// </summary>
        public async Task<List<StockTakeDocument>?> Load_StockDocsAsync()
        {
            var responseMessage = await _http.GetAsync($"/api/stocktake");

            if (responseMessage.IsSuccessStatusCode)
            {
                var result = await responseMessage.Content.ReadFromJsonAsync<List<StockTakeDocumentDTO>>();

                if (result is not null)
                {
                    var documentsList = new List<StockTakeDocument>();

                    foreach (var item in result)
                    {
                        // Each document is rebuilt as in RetrieveAsync, with every user and
                        // inventory ID resolved through the caches.
                        var transactionDocument = new StockTakeDocument()
                        {
                            ID = item.ID,
                            StockDate = item.StockDate,
                            TotalValueAtCost = item.TotalValueAtCost,
                            TotalValueAtSale = item.TotalValueAtSale,
                            DocumentDate = item.DocumentDate,
                            CreatedBy = ApplicationUserApiRepository.AllById[item.CreatedBy],
                        };

                        foreach (var itemDto in item.Items)
                        {
                            var inventory = InventoryApiRepository.AllById[itemDto.InventoryItemId];
                            // Prices come from the current inventory cache, not from the time of
                            // the count.
                            var stockItem = new StockItem(inventory, itemDto.Quantity, ApplicationUserApiRepository.AllById[itemDto.CountedById]) { CostPrice = inventory.UnitCost, SellingPrice = inventory.UnitPrice, ExpiryDate = itemDto.ExpiryDate };
                            transactionDocument.Items.Add(stockItem);
                        }

                        foreach (var participantId in item.ParticipantIds)
                        {
                            transactionDocument.Participants.Add(ApplicationUserApiRepository.AllById[participantId]);
                        }

                        documentsList.Add(transactionDocument);
                    }

                    return documentsList;
                }
            }

            return default;
        }
    }
}
