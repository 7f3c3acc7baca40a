/*
 * Converts stock discrepancy reports between the domain model and the DTOs sent to and from
 * /api/stockdiscrepancyreport. Save and update flatten a report, its lines and its embedded
 * stock-take document into DTOs that hold only IDs for users and inventory items. Retrieve and
 * list rebuild the objects by looking up each of those IDs in the static AllById caches of
 * InventoryApiRepository and ApplicationUserApiRepository, so both caches must be loaded before
 * these calls. A report is built only around a stock-take document, so when the server sends none
 * the report is dropped. GenerateNewReportAsync asks the stock-take endpoint for a fresh report on
 * an existing document.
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
    public class StockDiscrepancyReportApiRepository : ApiRepository<StockDiscrepancyReport>
    {
        public StockDiscrepancyReportApiRepository(HttpClient httpClient) : base(httpClient)
        {
        }

        public override async Task<FensatixResponse> DeleteAsync(int id)
        {
            var resultMessage = await _http.DeleteAsync($"/api/stockdiscrepancyreport/{id}");

            if (resultMessage.IsSuccessStatusCode)
            {
                return FensatixResponse.Success;
            }

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Returns null on a non-success status, on a null body, or when the report comes back
        /// without a stock take.
        /// </summary>
        public override async Task<StockDiscrepancyReport?> RetrieveAsync(int id)
        {
            var responseMessage = await _http.GetAsync($"/api/stockdiscrepancyreport/{id}");

            if (responseMessage.IsSuccessStatusCode)
            {
                var result = await responseMessage.Content.ReadFromJsonAsync<StockDiscrepancyReportDTO>();

                if (result is not null)
                {
                    StockTakeDocument? transactionDocuemnt = default;
                    // When the nested stock take is missing, no document is built, and further
                    // down the method returns null even though the report itself was found.
                    if (result.StockTake is not null)
                    {
                        // The DTO holds only the creator's ID, which is resolved to the cached
                        // user object.
                        transactionDocuemnt = new StockTakeDocument()
                        {
                            ID = result.StockTake.ID,
                            StockDate = result.StockTake.StockDate,
                            TotalValueAtCost = result.StockTake.TotalValueAtCost,
                            TotalValueAtSale = result.StockTake.TotalValueAtSale,
                            DocumentDate = result.StockTake.DocumentDate,
                            CreatedBy = ApplicationUserApiRepository.AllById[result.StockTake.CreatedBy],
                        };

                        foreach (var itemDto in result.StockTake.Items)
                        {
                            var inventory = InventoryApiRepository.AllById[itemDto.InventoryItemId];
                            // Cost and selling prices are not in the DTO. They come from the
                            // cached inventory item's current UnitCost and UnitPrice, so a
                            // reloaded document shows today's prices, not the prices at the time
                            // of the count.
                            transactionDocuemnt.Items.Add(new StockItem(inventory, itemDto.Quantity, ApplicationUserApiRepository.AllById[itemDto.CountedById]) { CostPrice = inventory.UnitCost, SellingPrice = inventory.UnitPrice, ExpiryDate = itemDto.ExpiryDate }
                            );
                        }

                        foreach (var participantId in result.StockTake.ParticipantIds)
                        {
                            // Participants arrive as IDs, and each one is looked up in the user
                            // cache.
                            transactionDocuemnt.Participants.Add(ApplicationUserApiRepository.AllById[participantId]);
                        }
                    }

                    var itemsList = new List<IDiscrepancyReportItem>();
                    foreach (var itemDto in result.ReportItems)
                    {
                        var inventory = InventoryApiRepository.AllById[itemDto.InventoryItemId];
                        // The actual balance and the three differences are kept as the server sent
                        // them and are not recomputed here. Each line points to the cached
                        // inventory object for its ID.
                        itemsList.Add(new DiscrepancyReportItem(inventory, itemDto.ActualStockBalance, itemDto.DifferenceInQuantity, itemDto.DifferenceInTotalCost, itemDto.DifferenceInTotalPrice));
                    }

                    // With no document the result is null, and the report lines built above are
                    // thrown away.
                    var discreoancyReport = transactionDocuemnt is null ? default : new StockDiscrepancyReport(transactionDocuemnt, itemsList)
                    {
                        ID = result.ID,
                        StockDate = result.StockDate,
                        ReportDate = result.ReportDate,
                        StockSupervisor = result.StockSupervisor,
                    };
                    return discreoancyReport;
                }
            }

            return default;
        }

        public override async Task<FensatixResponse> SaveAsync(StockDiscrepancyReport entity)
        {
            // ID is sent as the entity holds it. For a report from GenerateNewReportAsync that is
            // 0, and the server's new ID is copied back below.
            var dto = new StockDiscrepancyReportDTO()
            {
                ID = entity.ID,
                ReportDate = entity.ReportDate,
                StockDate = entity.StockDate,
                StockSupervisor = entity.StockSupervisor,
            };

            foreach (var item in entity.ReportItems)
            {
                // Each line goes out with only its inventory item's ID, so InventoryItem must be
                // set on every line.
                dto.ReportItems.Add(new DiscrepancyReportItemDto()
                {
                    InventoryItemId = item.InventoryItem.ID,
                    ActualStockBalance = item.ActualStockBalance,
                    DifferenceInQuantity = item.DifferenceInQuantity,
                    DifferenceInTotalCost = item.DifferenceInTotalCost,
                    DifferenceInTotalPrice = item.DifferenceInTotalPrice,
                });
            }

            // The whole stock take is embedded with CreatedBy reduced to its ID, so CreatedBy must
            // not be null.
            var stockTakeDto = new StockTakeDocumentDTO()
            {
                ID = entity.StockTake.ID,
                StockDate = entity.StockTake.StockDate,
                TotalValueAtCost = entity.StockTake.TotalValueAtCost,
                TotalValueAtSale = entity.StockTake.TotalValueAtSale,
                DocumentDate = entity.StockTake.DocumentDate,
                CreatedBy = entity.StockTake.CreatedBy.ID,
            };
            // Participants of the stock take are copied into this DTO as IDs, as in the
            // stock-take repository, so they are sent with the report.
            foreach (var participant in entity.StockTake.Participants)
            {
                stockTakeDto.ParticipantIds.Add(participant.ID);
            }
            foreach (var item in entity.StockTake.Items)
            {
                // CountedBy must be set on each counted line, because only its ID is sent. Cost
                // and selling prices are not sent.
                stockTakeDto.Items.Add(new StockItemDto()
                {
                    InventoryItemId = item.InventoryItem.ID,
                    Quantity = item.Quantity,
                    CountedById = item.CountedBy.ID,
                    ExpiryDate = item.ExpiryDate,
                });
            }

            dto.StockTake = stockTakeDto;

            var resultMessage = await _http.PostAsJsonAsync("/api/stockdiscrepancyreport", dto);

            if (resultMessage.IsSuccessStatusCode)
            {
                // Only the new ID is copied back, and the entity's other fields keep their values.
                // A success status with a null body still gives Failure.
                var result = await resultMessage.Content.ReadFromJsonAsync<StockDiscrepancyReportDTO>();

                if (result is not null)
                {
                    entity.ID = result.ID;
                    return FensatixResponse.Success;
                }
            }

            return FensatixResponse.Failure;
        }

        public override async Task<FensatixResponse> UpdateAsync(StockDiscrepancyReport entity)
        {
            // Builds the same DTO as SaveAsync and PUTs it to the entity's own ID, so the report
            // must already be saved.
            var dto = new StockDiscrepancyReportDTO()
            {
                ID = entity.ID,
                ReportDate = entity.ReportDate,
                StockDate = entity.StockDate,
                StockSupervisor = entity.StockSupervisor,
            };

            foreach (var item in entity.ReportItems)
            {
                dto.ReportItems.Add(new DiscrepancyReportItemDto()
                {
                    InventoryItemId = item.InventoryItem.ID,
                    ActualStockBalance = item.ActualStockBalance,
                    DifferenceInQuantity = item.DifferenceInQuantity,
                    DifferenceInTotalCost = item.DifferenceInTotalCost,
                    DifferenceInTotalPrice = item.DifferenceInTotalPrice,
                });
            }

            var stockTakeDto = new StockTakeDocumentDTO()
            {
                ID = entity.StockTake.ID,
                StockDate = entity.StockTake.StockDate,
                TotalValueAtCost = entity.StockTake.TotalValueAtCost,
                TotalValueAtSale = entity.StockTake.TotalValueAtSale,
                DocumentDate = entity.StockTake.DocumentDate,
                CreatedBy = entity.StockTake.CreatedBy.ID,
            };
            foreach (var item in entity.StockTake.Items)
            {
                stockTakeDto.Items.Add(new StockItemDto()
                {
                    InventoryItemId = item.InventoryItem.ID,
                    Quantity = item.Quantity,
                    CountedById = item.CountedBy.ID,
                    ExpiryDate = item.ExpiryDate,
                });
            }

            foreach (var participant in entity.StockTake.Participants)
            {
                stockTakeDto.ParticipantIds.Add(participant.ID);
            }

            dto.StockTake = stockTakeDto;

            // The response body is not read, and only the status code decides the result.
            var resultMessage = await _http.PutAsJsonAsync($"/api/stockdiscrepancyreport/{entity.ID}", dto);

            if (resultMessage.IsSuccessStatusCode)
            {
                return FensatixResponse.Success;
            }

            return FensatixResponse.Failure;
        }

        /// <summary>
        /// A new, unsaved report (ID 0) on a saved document: the server compares each counted item
        /// with its balance on record. The report keeps this document as its stock take. Returns
        /// null on a non-success status or an empty body.
        /// </summary>
        public async Task<StockDiscrepancyReport?> GenerateNewReportAsync(StockTakeDocument stockTakeDocument)
        {
            var responseMessage = await _http.GetAsync($"/api/stocktake/{stockTakeDocument.ID}/discrepancyreport");

            if (responseMessage.IsSuccessStatusCode)
            {
                var result = await responseMessage.Content.ReadFromJsonAsync<StockDiscrepancyReportDTO>();

                if (result is not null)
                {
                    // Lines are built the same way as in RetrieveAsync, from the cached inventory
                    // items.
                    var itemsList = new List<IDiscrepancyReportItem>();
                    foreach (var itemDto in result.ReportItems)
                    {
                        var inventory = InventoryApiRepository.AllById[itemDto.InventoryItemId];
                        itemsList.Add(new DiscrepancyReportItem(inventory, itemDto.ActualStockBalance, itemDto.DifferenceInQuantity, itemDto.DifferenceInTotalCost, itemDto.DifferenceInTotalPrice));
                    }

                    // The passed-in document is used as it is and not rebuilt from the response.
                    // StockDate is not copied here, unlike in RetrieveAsync, and SaveAsync is what
                    // gives the report an ID.
                    return new StockDiscrepancyReport(stockTakeDocument, itemsList)
                    {
                        ReportDate = result.ReportDate,
                        StockSupervisor = result.StockSupervisor,
                    };
                }
            }

            return default;
        }

        /// <summary>
        /// Returns null on a non-success status or a null body, and an empty list when the server
        /// sends an empty array.
        /// </summary>
        public async Task<List<StockDiscrepancyReport>?> Load_ReportsAsync()
        {
            var responseMessage = await _http.GetAsync("/api/stockdiscrepancyreport");

            if (responseMessage.IsSuccessStatusCode)
            {
                var result = await responseMessage.Content.ReadFromJsonAsync<List<StockDiscrepancyReportDTO>>();

                if (result is not null)
                {
                    var reportsList = new List<StockDiscrepancyReport>();

                    foreach (var resultItem in result)
                    {
                        StockTakeDocument? transactionDocuemnt = default;
                        // Same rebuild as RetrieveAsync. Every user and inventory ID must be in
                        // the caches, or the lookups below cannot find it.
                        if (resultItem.StockTake is not null)
                        {
                            transactionDocuemnt = new StockTakeDocument()
                            {
                                ID = resultItem.StockTake.ID,
                                StockDate = resultItem.StockTake.StockDate,
                                TotalValueAtCost = resultItem.StockTake.TotalValueAtCost,
                                TotalValueAtSale = resultItem.StockTake.TotalValueAtSale,
                                DocumentDate = resultItem.StockTake.DocumentDate,
                                CreatedBy = ApplicationUserApiRepository.AllById[resultItem.StockTake.CreatedBy],
                            };

                            foreach (var itemDto in resultItem.StockTake.Items)
                            {
                                var inventory = InventoryApiRepository.AllById[itemDto.InventoryItemId];
                                // Prices again come from the current inventory cache, not from the
                                // stored document.
                                transactionDocuemnt.Items.Add(new StockItem(inventory, itemDto.Quantity, ApplicationUserApiRepository.AllById[itemDto.CountedById]) { CostPrice = inventory.UnitCost, SellingPrice = inventory.UnitPrice, ExpiryDate = itemDto.ExpiryDate }
                                );
                            }

                            foreach (var participantId in resultItem.StockTake.ParticipantIds)
                            {
                                transactionDocuemnt.Participants.Add(ApplicationUserApiRepository.AllById[participantId]);
                            }
                        }

                        var itemsList = new List<IDiscrepancyReportItem>();
                        foreach (var itemDto in resultItem.ReportItems)
                        {
                            var inventory = InventoryApiRepository.AllById[itemDto.InventoryItemId];
                            itemsList.Add(new DiscrepancyReportItem(inventory, itemDto.ActualStockBalance, itemDto.DifferenceInQuantity, itemDto.DifferenceInTotalCost, itemDto.DifferenceInTotalPrice));
                        }

                        // A report without a stock take is skipped, so the list can be shorter
                        // than the server's: five reports, one of them with no stock take, give
                        // four here.
                        if (transactionDocuemnt is not null)
                        {
                            var discreoancyReport = new StockDiscrepancyReport(transactionDocuemnt, itemsList)
                            {
                                ID = resultItem.ID,
                                StockDate = resultItem.StockDate,
                                ReportDate = resultItem.ReportDate,
                                StockSupervisor = resultItem.StockSupervisor,
                            };
                            reportsList.Add(discreoancyReport);
                        }
                    }

                    return reportsList;
                }
            }

            return default;
        }
    }
}
