/*
 * Holds application-wide settings (company details, feature switches, print options, panel
 * visibility, default customer, cash account and window, and a shortage limit) and tells listeners
 * when any of them changes. Every settable property reads its backing field and writes through
 * SetProperty. SetProperty stores the new value only when it differs from the old one, then raises
 * PropertyChanged with the property's name, which CallerMemberName supplies. The constructor fills
 * the backing fields directly, so building an instance raises no events. Default hands out one
 * shared instance, created by a static field initializer, while each separately constructed
 * instance keeps its own values.
 */
using System.ComponentModel;

namespace Fensatix.ApiDataAccess;

public class FensatixSettings : INotifyPropertyChanged
{
    /// <summary>
    /// This is the only backing field given its starting value by an initializer instead of in the
    /// constructor's default-values region, so a new instance starts with an empty token.
    /// </summary>
    private string token = "";
    private string companyName;
    private string companyAddress;
    private string companyPhone;
    private string companyLogo;
    private string receiptFooter;
    private string companyAffiliation;
    private bool updateProductDetailsOnPurchase;
    private bool enableCopayment;
    private bool enableDiscount;
    private bool enableReturns;
    private bool enableFullTrust;
    private bool adminIsTrustedPro;
    private bool allowNegativeInventory;
    private bool sellExpiredItem;
    private bool roundUpPrices;
    private bool nonAdminCanUpdateInventoryQuantity;
    private bool allowSalesToMakePurchase;
    private bool allowUsersToViewOwnTotals;
    private bool enablePaymentByCashier;
    private bool enableInterAccountTransferByCashier;

    private string installationID;
    private string defaultPrintOption;
    private string salesPrintOption;
    private string cashRegisterPrintOption;
    private string pickUpPrintOption;

    private bool hideCustomerHistory;
    private bool allowUsersToViewHistory;

    private bool showHistoryPanel;
    private bool showQueuePanel;
    private bool showOSTrackerPanel;
    private bool showExpiryHotlist;

    private int defaultCustomer;
    private int defaultCashAccount;
    private bool showItemsInUnpaidInvoice;
    private bool showItemsInPaidInvoice;
    private bool showBarcodeInUnpaidInvoice;
    private bool showBarcodeInPaidInvoice;
    private int defaultWindow;
    private bool autoSubmitPayment;
    private bool closeWithShortage;
    private decimal maxAllowableShortage;
    private bool printRefunds;
    private bool printReceiptOnPayment;
    private bool enableWholesale;

    private bool showCustomerBalanceOnReceipt;
    /// <summary>
    /// The setter does no validation, so a null token is stored as is. Assigning the same string
    /// again takes the early return in SetProperty and raises no event.
    /// </summary>
    public string Token
    {
        get => token;
        set => SetProperty(value, ref token);
    }
    public string CompanyName
    {
        get => companyName;
        set => SetProperty(value, ref companyName);
    }

    public string CompanyAddress
    {
        get => companyAddress;
        set => SetProperty(value, ref companyAddress);
    }

    public string CompanyPhone
    {
        get => companyPhone;
        set => SetProperty(value, ref companyPhone);
    }
    public string ReceiptFooter
    {
        get => receiptFooter;
        set => SetProperty(value, ref receiptFooter);
    }
    public string CompanyAffiliation
    {
        get => companyAffiliation;
        set => SetProperty(value, ref companyAffiliation);
    }
    public string CompanyLogo
    {
        get => companyLogo;
        set => SetProperty(value, ref companyLogo);
    }

    /// <summary>
    /// Like the other bool settings, a change raises one PropertyChanged. For example, this starts
    /// true, so setting true changes nothing and raises nothing, while setting false stores false
    /// and raises "UpdateProductDetailsOnPurchase" once.
    /// </summary>
    public bool UpdateProductDetailsOnPurchase
    {
        get => updateProductDetailsOnPurchase;
        set => SetProperty(value, ref updateProductDetailsOnPurchase);
    }

    public bool EnableCopayment
    {
        get => enableCopayment;
        set => SetProperty(value, ref enableCopayment);
    }
    public bool EnableDiscount
    {
        get => enableDiscount;
        set => SetProperty(value, ref enableDiscount);
    }

    public bool EnableReturns
    {
        get => enableReturns;
        set => SetProperty(value, ref enableReturns);

    }
    public bool EnableFullTrust
    {
        get => enableFullTrust;
        set => SetProperty(value, ref enableFullTrust);
    }

    public bool AdminIsTrustedPro
    {
        get => adminIsTrustedPro;
        set => SetProperty(value, ref adminIsTrustedPro);
    }

    public bool AllowNegativeInventory
    {
        get => allowNegativeInventory;
        set => SetProperty(value, ref allowNegativeInventory);
    }

    public bool SellExpiredItem
    {
        get => sellExpiredItem;
        set => SetProperty(value, ref sellExpiredItem);
    }

    public bool RoundUpPrices
    {
        get => roundUpPrices;
        set => SetProperty(value, ref roundUpPrices);
    }
    public bool NonAdminCanUpdateInventoryQuantity
    {
        get => nonAdminCanUpdateInventoryQuantity;
        set => SetProperty(value, ref nonAdminCanUpdateInventoryQuantity);
    }
    public bool AllowSalesToMakePurchase
    {
        get => allowSalesToMakePurchase;
        set => SetProperty(value, ref allowSalesToMakePurchase);
    }
    public bool AllowUsersToViewOwnTotals
    {
        get => allowUsersToViewOwnTotals;
        set => SetProperty(value, ref allowUsersToViewOwnTotals);
    }
    public bool EnablePaymentByCashier
    {
        get => enablePaymentByCashier;
        set => SetProperty(value, ref enablePaymentByCashier);
    }
    public bool EnableInterAccountTransferByCashier
    {
        get => enableInterAccountTransferByCashier;
        set => SetProperty(value, ref enableInterAccountTransferByCashier);
    }
    public string InstallationID
    {
        get => installationID;
        set => SetProperty(value, ref installationID);
    }
    public string DefaultPrintOption
    {
        get => defaultPrintOption;
        set => SetProperty(value, ref defaultPrintOption);
    }
    public string SalesPrintOption
    {
        get => salesPrintOption;
        set => SetProperty(value, ref salesPrintOption);
    }
    public string CashRegisterPrintOption
    {
        get => cashRegisterPrintOption;
        set => SetProperty(value, ref cashRegisterPrintOption);
    }
    public string PickUpPrintOption
    {
        get => pickUpPrintOption;
        set => SetProperty(value, ref pickUpPrintOption);
    }

    public bool HideCustomerHistory
    {
        get => hideCustomerHistory;
        set => SetProperty(value, ref hideCustomerHistory);
    }
    public bool AllowUsersToViewHistory
    {
        get => allowUsersToViewHistory;
        set => SetProperty(value, ref allowUsersToViewHistory);
    }

    public bool ShowHistoryPanel
    {
        get => showHistoryPanel;
        set => SetProperty(value, ref showHistoryPanel);
    }
    public bool ShowQueuePanel
    {
        get => showQueuePanel;
        set => SetProperty(value, ref showQueuePanel);
    }
    public bool ShowOSTrackerPanel
    {
        get => showOSTrackerPanel;
        set => SetProperty(value, ref showOSTrackerPanel);
    }
    public bool ShowExpiryHotlist
    {
        get => showExpiryHotlist;
        set => SetProperty(value, ref showExpiryHotlist);
    }

    /// <summary>
    /// The setter accepts any int without range checks. It starts at 1 from the constructor, and
    /// SetProperty fires only when the number actually changes.
    /// </summary>
    public int DefaultCustomer
    {
        get => defaultCustomer;
        set => SetProperty(value, ref defaultCustomer);
    }

    public int DefaultCashAccount
    {
        get => defaultCashAccount;
        set => SetProperty(value, ref defaultCashAccount);
    }
    public bool ShowItemsInUnpaidInvoice
    {
        get => showItemsInUnpaidInvoice;
        set => SetProperty(value, ref showItemsInUnpaidInvoice);
    }
    public bool ShowItemsInPaidInvoice
    {
        get => showItemsInPaidInvoice;
        set => SetProperty(value, ref showItemsInPaidInvoice);
    }

    public bool ShowBarcodeInUnpaidInvoice
    {
        get => showBarcodeInUnpaidInvoice;
        set => SetProperty(value, ref showBarcodeInUnpaidInvoice);
    }

    public bool ShowBarcodeInPaidInvoice
    {
        get => showBarcodeInPaidInvoice;
        set => SetProperty(value, ref showBarcodeInPaidInvoice);
    }

    /// <summary>
    /// This starts at 0 from the constructor. Like DefaultCustomer and DefaultCashAccount, the
    /// setter places no limit on the integer it stores.
    /// </summary>
    public int DefaultWindow
    {
        get => defaultWindow;
        set => SetProperty(value, ref defaultWindow);
    }

    public bool AutoSubmitPayment
    {
        get => autoSubmitPayment;
        set => SetProperty(value, ref autoSubmitPayment);
    }
    public bool CloseWithShortage
    {
        get => closeWithShortage;
        set => SetProperty(value, ref closeWithShortage);
    }

    /// <summary>
    /// Equality here is numeric, so the stored scale can survive a "same" value. With 100 stored,
    /// assigning 100.00m makes Equals true, so nothing is stored, no event fires and the field
    /// stays 100. Negative values are accepted, because the setter does no checks.
    /// </summary>
    public decimal MaxAllowableShortage
    {
        get => maxAllowableShortage;
        set => SetProperty(value, ref maxAllowableShortage);
    }

    public bool PrintRefunds
    {
        get => printRefunds;
        set => SetProperty(value, ref printRefunds);
    }

    public bool PrintReceiptOnPayment
    {
        get => printReceiptOnPayment;
        set => SetProperty(value, ref printReceiptOnPayment);
    }
    public bool EnableWholesale
    {
        get => enableWholesale;
        set => SetProperty(value, ref enableWholesale);
    }

    /// <summary>
    /// Last of the settable properties. It follows the same SetProperty pattern as the others and
    /// starts false from the constructor.
    /// </summary>
    public bool ShowCustomerBalanceOnReceipt
    {
        get => showCustomerBalanceOnReceipt;
        set => SetProperty(value, ref showCustomerBalanceOnReceipt);
    }

    /// <summary>
    /// Writing the backing fields directly bypasses SetProperty, so no PropertyChanged is raised
    /// while defaults are applied. A subscriber sees only changes made after construction.
    /// </summary>
    public FensatixSettings()
    {
        # region Default values
        companyName = "SAMPLE TRADING, LIMITED";
        companyAddress = "1, Example Street, Sample Town";
        companyPhone = "00000000000";
        companyLogo = "";
        receiptFooter = "Thank you for choosing us";
        companyAffiliation = "";
        updateProductDetailsOnPurchase = true;
        enableCopayment = false;
        enableDiscount = false;
        enableReturns = true;
        enableFullTrust = false;
        adminIsTrustedPro = false;
        allowNegativeInventory = false;
        sellExpiredItem = false;
        roundUpPrices = true;
        nonAdminCanUpdateInventoryQuantity = true;
        allowSalesToMakePurchase = false;
        allowUsersToViewOwnTotals = true;
        enablePaymentByCashier = true;
        enableInterAccountTransferByCashier = true;
        installationID = "";
        defaultPrintOption = "";
        salesPrintOption = "";
        cashRegisterPrintOption = "";
        pickUpPrintOption = "";
        hideCustomerHistory = true;
        allowUsersToViewHistory = true;

        showHistoryPanel = true;
        showQueuePanel = true;
        showOSTrackerPanel = true;
        showExpiryHotlist = true;

        defaultCustomer = 1;
        defaultCashAccount = 1;
        showItemsInUnpaidInvoice = false;
        showItemsInPaidInvoice = true;
        showBarcodeInUnpaidInvoice = true;
        showBarcodeInPaidInvoice = false;
        defaultWindow = 0;
        autoSubmitPayment = false;
        closeWithShortage = true;
        maxAllowableShortage = 100;
        printRefunds = false;
        printReceiptOnPayment = false;
        enableWholesale = false;
        showCustomerBalanceOnReceipt = false;
        #endregion

    }

    /// <summary>
    /// Always returns the same shared instance, never a fresh copy. Create a new FensatixSettings
    /// when isolated values are needed.
    /// </summary>
    public static FensatixSettings Default
    {
        // defaultSettings is the class's only static field and has no static constructor depending
        // on it. It is therefore initialized before this first read, even though it is declared at
        // the end of the class. Changes made through Default are seen by every caller that uses
        // it.
        get { return defaultSettings; }
    }

    /// <summary>
    /// Stays null until a handler subscribes, which is why NotifyPropertyChanged invokes it with
    /// the null-conditional operator. With no subscribers, raising an event does nothing.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Being virtual, a derived class can override this to change or extend notification. The
    /// CallerMemberName default fills in the calling member's name only when no name is passed
    /// explicitly.
    /// </summary>
    protected virtual void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// The caller's name is captured here, in the property setter, for example "EnableDiscount",
    /// and then passed on explicitly. If the name were left to NotifyPropertyChanged's own
    /// CallerMemberName default, listeners would receive "SetProperty" instead. The return value
    /// tells the caller whether anything was stored.
    /// </summary>
    protected bool SetProperty<T>(T value, ref T storage,
        [System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
    {
        // The static object.Equals treats two nulls as equal and a null against a non-null as
        // different. Otherwise it uses the value's own Equals, so bools, ints, decimals and
        // strings compare by value, not by reference.
        if (Equals(storage, value))
        {
            return false;
        }

        // The value is stored before the event is raised, so a handler that reads the property
        // back sees the new value rather than the old one.
        storage = value;
        // Raise the PropertyChanged event, passing the name of the property whose value has changed.
        NotifyPropertyChanged(propertyName);
        return true;
    }
    /// <summary>
    /// Built once with the constructor's defaults, and shared by every caller of Default for the
    /// life of the process.
    /// </summary>
    private static readonly FensatixSettings defaultSettings = new FensatixSettings();

}
