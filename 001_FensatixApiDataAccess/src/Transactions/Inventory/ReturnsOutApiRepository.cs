/*
 * Maps return-to-supplier transactions between the ReturnsOut domain object and ReturnsOutDto, and
 * sends them over HTTP to the /api/returnsout endpoints through the HttpClient held by the base
 * repository. Reads rebuild the supplier, the location and each cart item's product from the
 * static AllById lookups of other repositories, so only IDs travel over the wire. Writes flatten
 * the entity into a DTO and tag every cart item with a type-name string, which the read side
 * compares to choose between the inventory and service lookups. A non-success status becomes
 * FensatixResponse.Failure for writes and a null result for reads.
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
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
	public class ReturnsOutApiRepository : ApiRepository<ReturnsOut>
	{
		public ReturnsOutApiRepository(HttpClient httpClient) : base(httpClient) { }

		/// <summary>
		/// Reports only whether the server answered with a success status; the response body is
		/// ignored.
		/// </summary>
		public override async Task<FensatixResponse> DeleteAsync(int id)
		{
			var response =
				await _http.DeleteAsync($"/api/returnsout/{id}");

			if (response.IsSuccessStatusCode)
			{
				return FensatixResponse.Success;
			}

			return FensatixResponse.Failure;
		}

		public override async Task<ReturnsOut> RetrieveAsync(int id)
		{
			var response =
				await _http.GetAsync($"/api/returnsout/{id}");

			if (response.IsSuccessStatusCode)
			{
				var dto = await response.Content.ReadFromJsonAsync<ReturnsOutDto>();

				// A null DTO skips construction and ends in the null return below; a built object
				// is marked Saved because it came from the server.
				if (dto != null)
				{
					// create return
					ReturnsOut returnOut = new ReturnsOut(SupplierApiRepository.AllById[dto.SupplierId],
						dto.AssociatedUser, BusinessLocationApiRepository.AllById[dto.LocationId])
					{
						ID = dto.ID,
						Created = dto.Created,
						sessionID = dto.SessionId,
						TransactionDate = dto.TransactionDate,
						TotalAmount = dto.TotalAmount,
						Note = dto.Note,
						AmountPaid = dto.AmountPaid,
						OtherCharges = dto.OtherCharges,
						Discount = dto.Discount,
						Status = dto.Status,
						Saved = true,
						ReferencePurchase = dto.ReferencePurchase
					};

					// Each item's Type string picks the lookup: an exact match with the inventory
					// DTO's full type name goes through InventoryApiRepository, and any other
					// value, a service's included, goes through ServiceApiRepository.
					// DiscountAmount is cast to double for the CartItem constructor, while unit
					// cost and price are set afterwards.
					foreach (var cartItem in dto.CartItems)
					{
						returnOut.CartItems.Add(new CartItem((cartItem.Item.Type == "Fensatix.DTO.InventoryManagement.InventoryDTO" ?
						InventoryApiRepository.AllById[cartItem.Item.ID] : ServiceApiRepository.AllById[cartItem.Item.ID]),
						cartItem.Quantity, cartItem.DiscountType, (double)cartItem.DiscountAmount) { UnitCost = cartItem.UnitCost, UnitPrice = cartItem.UnitPrice });
					}

					return returnOut;
				}
			}

			// Reached on a non-success status or a null body; the null-forgiving operator hides
			// this null from the Task<ReturnsOut> signature, so callers must check for it.
			return null!;
		}

		/// <summary>
		/// Builds the DTO without ID or Created, then copies the server-assigned ID and Created
		/// back onto the entity so the caller's object matches the stored record.
		/// </summary>
		public override async Task<FensatixResponse> SaveAsync(ReturnsOut entity)
		{
			ReturnsOutDto dto = new ReturnsOutDto();
			Supplier supplier = (Supplier)entity.Supplier;

			dto.SupplierId = entity.Supplier.ID;
			dto.AssociatedUser = entity.AssociatedUser;
			// Location must not be null here; the ! only suppresses the compiler warning, and a
			// null location throws.
			dto.LocationId = entity.Location!.ID;
			dto.LocationName = entity.Location.Name;
			dto.SessionId = entity.sessionID;
			dto.TransactionDate = entity.TransactionDate;
			dto.Note = entity.Note;
			dto.AmountPaid = entity.AmountPaid;
			dto.OtherCharges = entity.OtherCharges;
			dto.Discount = entity.Discount;
			dto.Status = entity.Status;
			dto.TotalAmount = entity.TotalAmount;
			dto.ReferencePurchase = entity.ReferencePurchase;

			// Writes the tag that the read methods test: items that are Fensatix.Core.Inventory
			// get the InventoryDTO type name, and everything else gets the ServiceDTO name.
			foreach (var cartItem in entity.CartItems)
			{
				dto.CartItems.Add(new CartItemDTO
				{
					Item = new()
					{
						ID = cartItem.Item.ID,
						Type = (cartItem.Item is Fensatix.Core.Inventory ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString())
					},
					DiscountAmount = cartItem.DiscountAmount,
					DiscountType = cartItem.DiscountType,
					Quantity = cartItem.Quantity,
					UnitCost = cartItem.UnitCost,
					UnitPrice = cartItem.UnitPrice
				});
			}

			var response =
				await _http.PostAsJsonAsync("/api/returnsout", dto);

			if (response.IsSuccessStatusCode)
			{
				var newDto = await response.Content.ReadFromJsonAsync<ReturnsOutDto>();

				// A success status with a null body still counts as Failure, and the entity's ID
				// and Created stay unchanged.
				if (newDto != null)
				{
					entity.ID = newDto.ID;
					entity.Created = newDto.Created;
					return FensatixResponse.Success;
				}
			}

			return FensatixResponse.Failure;
		}

		/// <summary>
		/// Uses the same mapping as SaveAsync but also sends ID and Created, and addresses the
		/// record by entity.ID in the URL; nothing from the response body is read back.
		/// </summary>
		public override async Task<FensatixResponse> UpdateAsync(ReturnsOut entity)
		{
			ReturnsOutDto dto = new ReturnsOutDto();
			Supplier supplier = (Supplier)entity.Supplier;

			dto.SupplierId = entity.Supplier.ID;
			dto.AssociatedUser = entity.AssociatedUser;
			dto.LocationId = entity.Location!.ID;
			dto.LocationName = entity.Location.Name;
			dto.SessionId = entity.sessionID;
			dto.TransactionDate = entity.TransactionDate;
			dto.Note = entity.Note;
			dto.AmountPaid = entity.AmountPaid;
			dto.OtherCharges = entity.OtherCharges;
			dto.Discount = entity.Discount;
			dto.Status = entity.Status;
			dto.TotalAmount = entity.TotalAmount;
			dto.ReferencePurchase = entity.ReferencePurchase;

			dto.ID = entity.ID;
			dto.Created = entity.Created;

			foreach (var cartItem in entity.CartItems)
			{
				dto.CartItems.Add(new CartItemDTO
				{
					Item = new()
					{
						ID = cartItem.Item.ID,
						Type = (cartItem.Item is Fensatix.Core.Inventory ? typeof(InventoryDTO).ToString() : typeof(ServiceDTO).ToString())
					},
					DiscountAmount = cartItem.DiscountAmount,
					DiscountType = cartItem.DiscountType,
					Quantity = cartItem.Quantity,
					UnitCost = cartItem.UnitCost,
					UnitPrice = cartItem.UnitPrice
				});
			}

			var response =
				await _http.PutAsJsonAsync($"/api/returnsout/{entity.ID}", dto);

			if (response.IsSuccessStatusCode)
			{
				return FensatixResponse.Success;
			}

			return FensatixResponse.Failure;
		}

		/// <summary>
		/// Fetches all returns between the two dates and rebuilds each one with the same mapping as
		/// RetrieveAsync.
		/// </summary>
		public async Task<List<ReturnsOut>> GetManyAsync(DateTime startDate, DateTime endDate)
		{
			// The "s" sortable pattern with the invariant culture gives yyyy-MM-ddTHH:mm:ss with
			// no offset, so the query string does not depend on local culture settings.
			var response =
				await _http.GetAsync($"/api/returnsout?startDate={startDate.ToString("s", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("s", CultureInfo.InvariantCulture)}");

			if (response.IsSuccessStatusCode)
			{
				var dtos = await response.Content.ReadFromJsonAsync<List<ReturnsOutDto>>();

				if (dtos != null)
				{
					var returns = new List<ReturnsOut>();

					foreach (var dto in dtos)
					{
						var returnOut = new ReturnsOut(SupplierApiRepository.AllById[dto.SupplierId],
						dto.AssociatedUser, BusinessLocationApiRepository.AllById[dto.LocationId])
						{
							ID = dto.ID,
							Created = dto.Created,
							sessionID = dto.SessionId,
							TransactionDate = dto.TransactionDate,
							TotalAmount = dto.TotalAmount,
							Note = dto.Note,
							AmountPaid = dto.AmountPaid,
							OtherCharges = dto.OtherCharges,
							Discount = dto.Discount,
							Status = dto.Status,
							Saved = true,
							ReferencePurchase = dto.ReferencePurchase
						};

						foreach (var cartItem in dto.CartItems)
						{
							returnOut.CartItems.Add(new CartItem((cartItem.Item.Type == "Fensatix.DTO.InventoryManagement.InventoryDTO" ?
							InventoryApiRepository.AllById[cartItem.Item.ID] : ServiceApiRepository.AllById[cartItem.Item.ID]),
							cartItem.Quantity, cartItem.DiscountType, (double)cartItem.DiscountAmount) { UnitCost = cartItem.UnitCost, UnitPrice = cartItem.UnitPrice });
						}

						returns.Add(returnOut);
					}

					return returns;
				}
			}

			// Null, not an empty list, signals a failed request or a null body; an empty JSON
			// array yields an empty list.
			return null!;
		}
	}
}
