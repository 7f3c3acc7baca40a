/*
 * Moves inventory transfers between the domain InventoryTransfer model and InventoryTransferDto,
 * using JSON over HTTP against /api/inventorytransfer and the _http client held by the
 * ApiRepository base. Reads rebuild each transfer by looking up locations, services and inventory
 * items by ID in the static AllById lookups of other repositories, so those lookups must already
 * hold every ID a response refers to. Writes flatten the transfer, both of its locations and every
 * cart item into a DTO, then POST it for a new record or PUT it for an existing one. Cart items
 * carry their kind as a type-name string, and the read and write sides must agree on that string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using Fensatix.DTO.Base;
using Fensatix.DTO.InventoryManagement;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
  public class InventoryTransferApiRepository : ApiRepository<InventoryTransfer>
  {
    public InventoryTransferApiRepository(System.Net.Http.HttpClient httpClient)
      : base(httpClient)
    {
    }

    /// <summary>
    /// Returns null when the status is not a success or the body deserializes to null. Otherwise it
    /// rebuilds the transfer from cached locations and items, and marks it as already saved.
    /// </summary>
    public override async Task<InventoryTransfer> RetrieveAsync(int id)
    {
      var response = await _http.GetAsync($"/api/inventorytransfer/{id}");

      if (response.IsSuccessStatusCode)
      {
        var inventoryTransferDto = await response.Content.ReadFromJsonAsync<InventoryTransferDto>();

        if (inventoryTransferDto != null)
        {
          // Constructor arguments are, in order: source location, destination location, user and
          // owning location, each resolved from the location cache by ID. Saved = true marks the
          // object as already persisted, so callers can tell it apart from a transfer built
          // locally.
          var inventoryTransfer = new InventoryTransfer(BusinessLocationApiRepository.AllById[inventoryTransferDto.FromLocation.ID],
                                                        BusinessLocationApiRepository.AllById[inventoryTransferDto.ToLocation.ID],
                                                        inventoryTransferDto.AssociatedUser,
                                                        BusinessLocationApiRepository.AllById[inventoryTransferDto.LocationId])
          {
            ID = inventoryTransferDto.ID,
            Created = inventoryTransferDto.Created,
            sessionID = inventoryTransferDto.SessionId,
            TransactionDate = inventoryTransferDto.TransactionDate,
            Note = inventoryTransferDto.Note,
            TotalAmount = inventoryTransferDto.TotalAmount,
            OtherCharges = inventoryTransferDto.OtherCharges,
            Discount = inventoryTransferDto.Discount,
            Status = inventoryTransferDto.Status,
            Saved = true
          };

          // An empty CartItems list in the DTO yields a transfer with no lines.
          foreach (var item in inventoryTransferDto.CartItems)
          {
            ISaleable saleable;
            // Only the exact full type name of InventoryDTO selects the inventory cache. Any other
            // value, including an unexpected or missing one, is looked up among services. The
            // literal must stay equal to typeof(InventoryDTO).ToString(), which SaveAsync and
            // UpdateAsync write.
            if (item.Item.Type != "Fensatix.DTO.InventoryManagement.InventoryDTO")
              saleable = ServiceApiRepository.AllById[item.Item.ID];
            else
              saleable = InventoryApiRepository.AllById[item.Item.ID];

            // The stored UnitCost and UnitPrice are applied after construction, so the line keeps
            // the values recorded with the transfer.
            inventoryTransfer.CartItems.Add(new CartItem(item: saleable, quantity: item.Quantity, discountType: item.DiscountType, discountAmount: item.DiscountAmount) { UnitCost = item.UnitCost, UnitPrice = item.UnitPrice });
          }

          return inventoryTransfer;
        }
      }

      return null;
    }

    /// <summary>
    /// Returns null on a failed status or a null body, but an empty list when the server returns an
    /// empty JSON array. Callers that need to tell "no transfers" from "request failed" rely on
    /// that difference.
    /// </summary>
    public async Task<List<InventoryTransfer>?> GetManyAsync(DateTime startDate, DateTime endDate)
    {
      // Both dates go into the query string in the invariant sortable format.
      var response = await _http.GetAsync($"/api/inventorytransfer?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}");

      if (response.IsSuccessStatusCode)
      {
        var inventoryTransfersDtos = await response.Content.ReadFromJsonAsync<List<InventoryTransferDto>>();

        if (inventoryTransfersDtos != null)
        {
          var inventoryTransfers = new List<InventoryTransfer>();

          foreach (var inventoryTransferDto in inventoryTransfersDtos)
          {
            // The mapping is the same as in RetrieveAsync, so a change to one must be repeated
            // here to keep both reads consistent.
            var inventoryTransfer = new InventoryTransfer(BusinessLocationApiRepository.AllById[inventoryTransferDto.FromLocation.ID],
                                                          BusinessLocationApiRepository.AllById[inventoryTransferDto.ToLocation.ID],
                                                          inventoryTransferDto.AssociatedUser,
                                                          BusinessLocationApiRepository.AllById[inventoryTransferDto.LocationId])
            {
              ID = inventoryTransferDto.ID,
              Created = inventoryTransferDto.Created,
              sessionID = inventoryTransferDto.SessionId,
              TransactionDate = inventoryTransferDto.TransactionDate,
              Note = inventoryTransferDto.Note,
              TotalAmount = inventoryTransferDto.TotalAmount,
              OtherCharges = inventoryTransferDto.OtherCharges,
              Discount = inventoryTransferDto.Discount,
              Status = inventoryTransferDto.Status,
              Saved = true
            };

            foreach (var item in inventoryTransferDto.CartItems)
            {
              ISaleable saleable;
              // The same type-name rule applies as in RetrieveAsync: anything other than the
              // InventoryDTO full name is resolved as a service.
              if (item.Item.Type != "Fensatix.DTO.InventoryManagement.InventoryDTO")
                saleable = ServiceApiRepository.AllById[item.Item.ID];
              else
                saleable = InventoryApiRepository.AllById[item.Item.ID];

              inventoryTransfer.CartItems.Add(new CartItem(item: saleable, quantity: item.Quantity, discountType: item.DiscountType, discountAmount: item.DiscountAmount)
              { UnitCost = item.UnitCost, UnitPrice = item.UnitPrice });
            }

            inventoryTransfers.Add(inventoryTransfer);
          }

          return inventoryTransfers;
        }
      }

      return null;
    }

    /// <summary>
    /// Sends a new transfer without ID or Created. On success the server's reply supplies both, and
    /// they are written back onto the passed entity, so the caller's object gains its identity in
    /// place.
    /// </summary>
    public override async Task<FensatixResponse> SaveAsync(InventoryTransfer entity)
    {
      // Both locations are copied field by field, including their administrator's ID and name.
      // Each location must therefore have a non-null Administrator, or building the DTO throws
      // before any request is sent.
      var dto = new InventoryTransferDto()
      {
        FromLocation = new BusinessLocationDTO()
        {
          ID = entity.FromLocation.ID,
          IsInactive = entity.FromLocation.IsInactive,
          LocationID = entity.FromLocation.LocationID,
          Name = entity.FromLocation.Name,
          IsStore = entity.FromLocation.IsStore,
          ContainsInventory = entity.FromLocation.ContainsInventory,
          Email = entity.FromLocation.Email,
          Country = entity.FromLocation.Country,
          City = entity.FromLocation.City,
          Address = entity.FromLocation.Address,
          Phone = entity.FromLocation.Phone,
          AdministratorId = entity.FromLocation.Administrator.ID,
          AdministratorName = entity.FromLocation.Administrator.Name,
          AssociatedUser = entity.FromLocation.AssociatedUser
        },

        ToLocation = new BusinessLocationDTO()
        {
          ID = entity.ToLocation.ID,
          IsInactive = entity.ToLocation.IsInactive,
          LocationID = entity.ToLocation.LocationID,
          Name = entity.ToLocation.Name,
          IsStore = entity.ToLocation.IsStore,
          ContainsInventory = entity.ToLocation.ContainsInventory,
          Email = entity.ToLocation.Email,
          Country = entity.ToLocation.Country,
          City = entity.ToLocation.City,
          Address = entity.ToLocation.Address,
          Phone = entity.ToLocation.Phone,
          AdministratorId = entity.ToLocation.Administrator.ID,
          AdministratorName = entity.ToLocation.Administrator.Name,
          AssociatedUser = entity.ToLocation.AssociatedUser
        },

        AssociatedUser = entity.AssociatedUser,
        LocationId = entity.Location.ID,
        LocationName = entity.Location.Name,
        SessionId = entity.sessionID,
        TransactionDate = entity.TransactionDate,
        Note = entity.Note,
        OtherCharges = entity.OtherCharges,
        Discount = entity.Discount,
        Status = entity.Status,
        TotalAmount = entity.TotalAmount
      };

      // Each cart item is reduced to its ID plus a type tag, with quantity, discount and unit cost
      // and price copied unchanged.
      foreach (var item in entity.CartItems)
      {
        dto.CartItems.Add(new CartItemDTO()
        {
          Item = new SaleableDTO
          {
            ID = item.Item.ID,
            Type = (item.Item is Fensatix.Core.Inventory) ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString()
          },
          DiscountAmount = item.DiscountAmount,
          DiscountType = item.DiscountType,
          Quantity = item.Quantity,
          UnitCost = item.UnitCost,
          UnitPrice = item.UnitPrice
        });
      }

      // The DTO is serialized as JSON in the request body, and the response body is expected to be
      // the stored transfer.
      var response = await _http.PostAsJsonAsync("/api/inventorytransfer", dto);

      if (response.IsSuccessStatusCode)
      {
        var inventoryTransferDTO = await response.Content.ReadFromJsonAsync<InventoryTransferDto>();

        // A success status with a null body still counts as failure, and the entity keeps its old
        // ID and Created.
        if (inventoryTransferDTO != null)
        {
          // Only ID and Created are taken from the reply. Other server-side changes to the
          // transfer are not copied back.
          entity.ID = inventoryTransferDTO.ID;
          entity.Created = inventoryTransferDTO.Created;

          return FensatixResponse.Success;
        }
      }
      return FensatixResponse.Failure;
    }

    /// <summary>
    /// Builds the same DTO as SaveAsync, but also includes ID and Created so the server can match
    /// the existing record. It has the same non-null Administrator requirement on both locations.
    /// </summary>
    public override async Task<FensatixResponse> UpdateAsync(InventoryTransfer entity)
    {
      var dto = new InventoryTransferDto()
      {
        FromLocation = new BusinessLocationDTO()
        {
          ID = entity.FromLocation.ID,
          IsInactive = entity.FromLocation.IsInactive,
          LocationID = entity.FromLocation.LocationID,
          Name = entity.FromLocation.Name,
          IsStore = entity.FromLocation.IsStore,
          ContainsInventory = entity.FromLocation.ContainsInventory,
          Email = entity.FromLocation.Email,
          Country = entity.FromLocation.Country,
          City = entity.FromLocation.City,
          Address = entity.FromLocation.Address,
          Phone = entity.FromLocation.Phone,
          AdministratorId = entity.FromLocation.Administrator.ID,
          AdministratorName = entity.FromLocation.Administrator.Name,
          AssociatedUser = entity.FromLocation.AssociatedUser
        },

        ToLocation = new BusinessLocationDTO()
        {
          ID = entity.ToLocation.ID,
          IsInactive = entity.ToLocation.IsInactive,
          LocationID = entity.ToLocation.LocationID,
          Name = entity.ToLocation.Name,
          IsStore = entity.ToLocation.IsStore,
          ContainsInventory = entity.ToLocation.ContainsInventory,
          Email = entity.ToLocation.Email,
          Country = entity.ToLocation.Country,
          City = entity.ToLocation.City,
          Address = entity.ToLocation.Address,
          Phone = entity.ToLocation.Phone,
          AdministratorId = entity.ToLocation.Administrator.ID,
          AdministratorName = entity.ToLocation.Administrator.Name,
          AssociatedUser = entity.ToLocation.AssociatedUser
        },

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
        ID = entity.ID,
        Created = entity.Created
      };

      // Cart items are sent in full, with the same type tagging as in SaveAsync.
      foreach (var item in entity.CartItems)
      {
        dto.CartItems.Add(new CartItemDTO()
        {
          Item = new SaleableDTO
          {
            ID = item.Item.ID,
            Type = (item.Item is Fensatix.Core.Inventory) ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString()
          },
          DiscountAmount = item.DiscountAmount,
          DiscountType = item.DiscountType,
          Quantity = item.Quantity,
          UnitCost = item.UnitCost,
          UnitPrice = item.UnitPrice
        });
      }

      // The ID appears both in the URL and in the body. The response body is ignored, so the
      // entity is left unchanged whether the call succeeds or fails.
      var response = await _http.PutAsJsonAsync($"/api/inventorytransfer/{entity.ID}", dto);

      if (response.IsSuccessStatusCode)
      {
        return FensatixResponse.Success;
      }
      else
      {
        return FensatixResponse.Failure;
      }
    }

    /// <summary>
    /// Deletes by ID alone. The result depends only on the HTTP status code, and no cached data is
    /// touched here.
    /// </summary>
    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
      var response = await _http.DeleteAsync($"/api/inventorytransfer/{id}");

      if (response.IsSuccessStatusCode)
      {
        return FensatixResponse.Success;
      }
      else
      {
        return FensatixResponse.Failure;
      }
    }
  }
}
