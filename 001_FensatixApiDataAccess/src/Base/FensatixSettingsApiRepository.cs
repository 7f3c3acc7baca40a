/*
 * Reads and writes the application settings through the /api/wrxsettings endpoint using an
 * injected HttpClient. RetrieveAsync deserializes the server's FensatixSettings. When the caller
 * passes an existing instance, it copies the fetched values onto that instance and returns it, so
 * other holders of that reference see the update. SaveAsync posts a whole settings object and maps
 * the HTTP status to a FensatixResponse.
 */
using System.Net.Http.Json;
using Fensatix.Core;

namespace Fensatix.ApiDataAccess.Base
{
  public class FensatixSettingsApiRepository
  {
    /// <summary>
    /// Protected so derived repositories can issue further calls through the same client.
    /// </summary>
    protected readonly HttpClient _http;

    public FensatixSettingsApiRepository(HttpClient http)
    {
      _http = http;
    }

    /// <summary>
    /// With the default null argument, the caller gets the freshly deserialized object instead of
    /// an updated existing one.
    /// </summary>
    public async Task<FensatixSettings> RetrieveAsync(FensatixSettings settings = null)
    {
      var response = await _http.GetAsync("/api/wrxsettings");
      if (!response.IsSuccessStatusCode)
      {
        // On a failed status the passed-in settings object is left untouched and null is returned.
        return null;
      }
      // Throws if the body is not valid JSON for FensatixSettings.
      var result = await response.Content.ReadFromJsonAsync<FensatixSettings>();

      // Both must be non-null. If the body deserializes to null, the method returns null even when
      // settings was supplied.
      if ((result != null) && (settings != null))
      {
        // Only the properties listed below are copied, and any other property on settings keeps
        // its prior value, so a newly added setting must also be added here.
        settings.AdminIsTrustedPro = result.AdminIsTrustedPro;
        settings.AllowNegativeInventory = result.AllowNegativeInventory;
        settings.AllowSalesToMakePurchase = result.AllowSalesToMakePurchase;
        settings.AllowUsersToViewHistory = result.AllowUsersToViewHistory;
        settings.AllowUsersToViewOwnTotals = result.AllowUsersToViewOwnTotals;
        settings.AutoSubmitPayment = result.AutoSubmitPayment;
        settings.CashRegisterPrintOption = result.CashRegisterPrintOption;
        settings.CloseWithShortage = result.CloseWithShortage;
        settings.CompanyPhone = result.CompanyPhone;
        settings.ShowQueuePanel = result.ShowQueuePanel;
        settings.ShowOSTrackerPanel = result.ShowOSTrackerPanel;
        settings.CompanyAddress = result.CompanyAddress;
        settings.CompanyAffiliation = result.CompanyAffiliation;
        settings.DefaultCustomer = result.DefaultCustomer;
        settings.DefaultWindow = result.DefaultWindow;
        settings.EnableFullTrust = result.EnableFullTrust;
        settings.EnableInterAccountTransferByCashier = result.EnableInterAccountTransferByCashier;
        settings.EnablePaymentByCashier = result.EnablePaymentByCashier;
        settings.EnableReturns = result.EnableReturns;
        settings.EnableWholesale = result.EnableWholesale;
        settings.EnableCopayment = result.EnableCopayment;
        settings.CompanyLogo = result.CompanyLogo;
        settings.DefaultCashAccount = result.DefaultCashAccount;
        settings.HideCustomerHistory = result.HideCustomerHistory;
        settings.InstallationID = result.InstallationID;
        settings.DefaultPrintOption = result.DefaultPrintOption;
        settings.EnableDiscount = result.EnableDiscount;
        settings.MaxAllowableShortage = result.MaxAllowableShortage;
        settings.NonAdminCanUpdateInventoryQuantity = result.NonAdminCanUpdateInventoryQuantity;
        settings.PickUpPrintOption = result.PickUpPrintOption;
        settings.PrintReceiptOnPayment = result.PrintReceiptOnPayment;
        settings.PrintRefunds = result.PrintRefunds;
        settings.ReceiptFooter = result.ReceiptFooter;
        settings.RoundUpPrices = result.RoundUpPrices;
        settings.SalesPrintOption = result.SalesPrintOption;
        settings.SellExpiredItem = result.SellExpiredItem;
        settings.ShowBarcodeInPaidInvoice = result.ShowBarcodeInPaidInvoice;
        settings.ShowBarcodeInUnpaidInvoice = result.ShowBarcodeInUnpaidInvoice;
        settings.ShowCustomerBalanceOnReceipt = result.ShowCustomerBalanceOnReceipt;
        settings.ShowExpiryHotlist = result.ShowExpiryHotlist;
        settings.ShowHistoryPanel = result.ShowHistoryPanel;
        settings.ShowItemsInPaidInvoice = result.ShowItemsInPaidInvoice;
        settings.ShowItemsInUnpaidInvoice = result.ShowItemsInUnpaidInvoice;
        settings.ShowQueuePanel = result.ShowQueuePanel;
        settings.UpdateProductDetailsOnPurchase = result.UpdateProductDetailsOnPurchase;
        // The caller's own instance is returned, not result, so reference equality with the
        // argument holds.
        return settings;
      }
      // Reached either with a null result, which returns null, or with no settings argument, which
      // returns the new object.
      return result;
    }

    public async Task<FensatixResponse> SaveAsync(FensatixSettings entity)
    {
      var response = await _http.PostAsJsonAsync("/api/wrxsettings", entity);
      // Like SaveCompanyInfo, only the status code decides Success or Failure.
      return response.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
    }
  }
}
