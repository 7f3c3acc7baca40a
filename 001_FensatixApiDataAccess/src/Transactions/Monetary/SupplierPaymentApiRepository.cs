/*
 * Moves supplier payments between the domain SupplierPayment type and SupplierPaymentDto through
 * JSON HTTP calls under /api/supplierpayment. ToDto flattens a payment for saving and updating.
 * Reads rebuild each payment by looking up its supplier, cash account and location in the static
 * AllById collections of other repositories, so those must already hold every ID the server
 * returns. A non-success status is reported as FensatixResponse.Failure or a null result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using Fensatix.DTO.Transactions.Monetary;

namespace Fensatix.ApiDataAccess.Transactions.Monetary;

public class SupplierPaymentApiRepository( System.Net.Http.HttpClient client ) : ApiRepository<SupplierPayment>( client )
{

  #region IRepository Members

  /// <summary>
  /// Any success status counts as a deletion; the response body is not read.
  /// </summary>
  public override async System.Threading.Tasks.Task<FensatixResponse> DeleteAsync( int id )
  {
    var response = await _http.DeleteAsync( $"/api/supplierpayment/{id}" );
    if ( response.IsSuccessStatusCode )
    {
      return FensatixResponse.Success;
    }
    else
    {
      return FensatixResponse.Failure;
    }
  }

  public override async System.Threading.Tasks.Task<SupplierPayment> RetrieveAsync( int id )
  {
    var response = await _http.GetAsync( $"/api/supplierpayment/{id}" );
    if ( response.IsSuccessStatusCode )
    {
      var obj = await response.Content.ReadFromJsonAsync<SupplierPaymentDto>();
      if ( obj != null )
      {
        // The purchase link is not restored: PurchaseId from the DTO is ignored, and the payment
        // is built with a null purchase, 0m and "Original".
        var sp = new SupplierPayment( obj.AssociatedUser, SupplierApiRepository.AllById[ obj.SupplierId ], CashAccountApiRepository.AllById[ obj.AccountId ], BusinessLocationApiRepository.AllById[ obj.LocationId ], null, 0m, "Original" )
        {
          Explanation = obj.Explanation,
          TotalAmount = obj.TotalAmount,
          TransactionDate = obj.TransactionDate,
          Created = obj.Created,
          ID = obj.ID,
          sessionID = obj.SessionId
        };
        return sp;
      }
    }
    // Reached on a non-success status or a null JSON body.
    return null;
  }

  public override async System.Threading.Tasks.Task<FensatixResponse> SaveAsync( SupplierPayment entity )
  {
    var tx = ToDto( entity );
    // With no linked purchase, both query values are 0. Otherwise the purchase's current paid
    // amount and status are sent, for example 150.50 and the enum's integer value.
    decimal invoiceAmountPaid = entity.Purchase == null ? 0 : entity.Purchase.AmountPaid;
    int invoiceStatus = entity.Purchase == null ? 0 : ( int ) entity.Purchase.Status;
    // The decimal value is formatted with the invariant culture, so the query text does not
    // depend on the client's decimal separator.
    var response = await _http.PostAsJsonAsync( $"/api/supplierpayment?invoiceAmountPaid={invoiceAmountPaid.ToString( CultureInfo.InvariantCulture )}&invoiceStatus={invoiceStatus}", tx );
    if ( response.IsSuccessStatusCode )
    {
      var obj = await response.Content.ReadFromJsonAsync<SupplierPaymentDto>();
      if ( obj != null )
      {
        // Only the server-assigned ID and Created are copied back; the other fields keep the
        // values that were sent.
        entity.ID = obj.ID;
        entity.Created = obj.Created;
        return FensatixResponse.Success;
      }
    }
    return FensatixResponse.Failure;
  }

  /// <summary>
  /// Only the status code is checked, so the entity is not refreshed from the response.
  /// </summary>
  public override async System.Threading.Tasks.Task<FensatixResponse> UpdateAsync( SupplierPayment entity )
  {
    var tx = ToDto( entity );
    // The payment is addressed by its current ID, so it must have been saved first.
    var response = await _http.PutAsJsonAsync( $"/api/supplierpayment/{entity.ID}", tx );
    if ( response.IsSuccessStatusCode )
    {
      return FensatixResponse.Success;
    }
    else
    {
      return FensatixResponse.Failure;
    }
  }

  /// <summary>
  /// Account, Supplier and Location are read without null checks and must be set. A missing
  /// purchase is sent as PurchaseId 0, and AssociatedUserName is always sent empty.
  /// </summary>
  private static SupplierPaymentDto ToDto( SupplierPayment entity )
  {
    return new SupplierPaymentDto
    {
      AccountId = entity.Account.ID,
      PurchaseId = entity.Purchase == null ? 0 : entity.Purchase.ID,
      AssociatedUser = entity.AssociatedUser,
      AssociatedUserName = "",
      TotalAmount = entity.TotalAmount,
      Created = entity.Created,
      SupplierId = entity.Supplier.ID,
      Explanation = entity.Explanation,
      ID = entity.ID,
      LocationId = entity.Location.ID,
      LocationName = entity.Location.Name,
      SessionId = entity.sessionID,
      TransactionDate = entity.TransactionDate
    };
  }

  #endregion IRepository Members

  /// <summary>
  /// The "s" format gives the yyyy-MM-ddTHH:mm:ss pattern. An empty result comes back as an empty
  /// list, but a failed call gives null, so callers must handle both.
  /// </summary>
  public async System.Threading.Tasks.Task<List<SupplierPayment>> GetManyAsync( DateTime startDate, DateTime endDate )
  {
    // The dates are sent in the sortable format with the invariant culture.
    var response = await _http.GetAsync( $"/api/supplierpayment?startDate={startDate.ToString( "s", CultureInfo.InvariantCulture )}&endDate={endDate.ToString( "s", CultureInfo.InvariantCulture )}" );
    if ( response.IsSuccessStatusCode )
    {
      var obj = await response.Content.ReadFromJsonAsync<List<SupplierPaymentDto>>();
      if ( obj != null )
      {
        if ( obj.Count < 1 ) { return []; }
        var list = new List<SupplierPayment>();
        foreach ( var i in obj )
        {
          // Each row is built the same way as in RetrieveAsync, so it also has no purchase.
          var sp = new SupplierPayment( i.AssociatedUser, SupplierApiRepository.AllById[ i.SupplierId ], CashAccountApiRepository.AllById[ i.AccountId ], BusinessLocationApiRepository.AllById[ i.LocationId ], null, 0m, "Original" )
          {
            Explanation = i.Explanation,
            TotalAmount = i.TotalAmount,
            TransactionDate = i.TransactionDate,
            Created = i.Created,
            ID = i.ID,
            sessionID = i.SessionId
          };
          list.Add( sp );
        }
        return list;
      }
    }
    return default;
  }
}
