using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// Everything the server knows, in memory: one table per resource, the settings document,
    /// the passcode hashes, who is logged in, the stock ledger and the recycle bin. Requests are
    /// served one at a time, so nothing here is locked.
    /// </summary>
    public static class Db
    {
        public static readonly string[] TableNames =
        [
            "applicationuser", "businesslocation", "activitysession", "itemgroup", "product", "inventory", "service",
            "drug", "drugproduct", "copayer", "client", "supplier", "expense", "cashaccount", "stocktake",
            "stockdiscrepancyreport", "recurringsale", .. Kinds.All.Select(k => k.Table)
        ];

        public static readonly Dictionary<string, Table> Tables = TableNames.ToDictionary(n => n, n => new Table(n));

        /// <summary>
        /// The settings document, stored as the client last posted it.
        /// </summary>
        public static JsonObject Settings = [];

        /// <summary>
        /// Passcode hashes by user id; kept apart from the user documents so no answer can carry one.
        /// </summary>
        public static readonly Dictionary<int, string> Passcodes = [];

        public static readonly Dictionary<string, (int UserId, int LocationId)> Logins = [];
        public static (int UserId, int LocationId)? LastLogin;

        public static readonly List<StockMove> Ledger = [];

        /// <summary>
        /// Deleted sales, purchases, returns, write-offs, orders and transfers, each with who
        /// deleted it and when.
        /// </summary>
        public static readonly Table RecycleBin = new("recyclebin");

        public static Table T(string name) => Tables[name];

        public static string NameOf(string table, int id) => Json.Str(T(table).Find(id), "name");

        /// <summary>
        /// SHA-512 of the UTF-8 text as upper-case hex, the project's own passcode hash.
        /// </summary>
        public static string Hash(string passcode) => Convert.ToHexString(SHA512.HashData(Encoding.UTF8.GetBytes(passcode)));

        public static bool HashMatches(int userId, string passcode) =>
            Passcodes.TryGetValue(userId, out var stored) &&
            CryptographicOperations.FixedTimeEquals(Encoding.ASCII.GetBytes(stored), Encoding.ASCII.GetBytes(Hash(passcode)));

        /// <summary>
        /// The user and location of the caller: its login cookie, else the last successful login.
        /// </summary>
        public static (int UserId, int LocationId)? Caller(HttpContext ctx) =>
            ctx.Request.Cookies.TryGetValue("fx_token", out var token) && Logins.TryGetValue(token, out var login) ? login : LastLogin;

        public static bool AllowNegativeInventory => Json.Bool(Settings, "allowNegativeInventory");

        /// <summary>
        /// The smallest data the client needs to log in and work: one user, one location, a
        /// walk-in client, an item group, cash and bank accounts, a supplier, an expense for
        /// write-offs and the settings with the client's own defaults.
        /// </summary>
        public static void Seed(string userName, string passcode)
        {
            var now = DateTime.Now;
            T("applicationuser").Insert(new JsonObject
            {
                ["name"] = userName, ["firstName"] = userName, ["otherNames"] = "", ["email"] = "", ["address"] = "",
                ["phone"] = "", ["city"] = "", ["country"] = "", ["companyId"] = 0, ["isInactive"] = false,
                ["associatedUser"] = 1, ["associatedUserName"] = "", ["locationIDs"] = new JsonArray(1),
                ["role"] = new JsonArray("Super", "Admin", "Sales", "Cashier", "Inventory", "Operations")
            });
            Passcodes[1] = Hash(passcode);
            T("businesslocation").Insert(new JsonObject
            {
                ["name"] = "Main Store", ["administratorId"] = 1, ["isStore"] = true, ["containsInventory"] = true,
                ["locationID"] = 0, ["email"] = "", ["country"] = "", ["city"] = "", ["address"] = "", ["phone"] = "",
                ["isInactive"] = false, ["associatedUser"] = 1, ["associatedUserName"] = ""
            });
            T("client").Insert(new JsonObject
            {
                ["firstName"] = "Walk-in Customer", ["otherNames"] = "", ["name"] = "Walk-in Customer", ["creditLimit"] = -1,
                ["copayerId"] = 0, ["copayerName"] = "", ["accountNumber"] = "", ["email"] = "", ["address"] = "", ["phone"] = "",
                ["country"] = "", ["city"] = "", ["openingBalance"] = 0, ["currentBalance"] = 0, ["lastVisit"] = now,
                ["isInactive"] = false, ["associatedUser"] = 1, ["associatedUserName"] = ""
            });
            T("itemgroup").Insert(new JsonObject
            {
                ["name"] = "Ungrouped", ["parentGroup"] = null, ["isInactive"] = false, ["associatedUser"] = 1,
                ["associatedUserName"] = "", ["_default"] = true
            });
            foreach (var (name, type) in new[] { ("Cash", 0), ("Bank", 1) })
                T("cashaccount").Insert(new JsonObject
                {
                    ["name"] = name, ["accountType"] = type, ["accountNumber"] = "", ["description"] = "", ["openingBalance"] = 0,
                    ["currentBalance"] = 0, ["isInactive"] = false, ["associatedUser"] = 1, ["associatedUserName"] = ""
                });
            T("supplier").Insert(new JsonObject
            {
                ["firstName"] = "General Supplier", ["otherNames"] = "", ["name"] = "General Supplier", ["accountNumber"] = "",
                ["email"] = "", ["address"] = "", ["phone"] = "", ["country"] = "", ["city"] = "", ["openingBalance"] = 0,
                ["currentBalance"] = 0, ["isInactive"] = false, ["associatedUser"] = 1, ["associatedUserName"] = ""
            });
            T("expense").Insert(new JsonObject
            {
                ["name"] = "Write-offs", ["description"] = "Stock written off", ["accountNumber"] = "", ["accountType"] = 6,
                ["openingBalance"] = 0, ["currentBalance"] = 0, ["isInactive"] = false, ["associatedUser"] = 1, ["associatedUserName"] = ""
            });
            Settings = new JsonObject
            {
                ["companyName"] = "SAMPLE TRADING, LIMITED", ["companyAddress"] = "1, Example Street, Sample Town",
                ["companyPhone"] = "00000000000", ["companyLogo"] = "", ["receiptFooter"] = "Thank you for choosing us",
                ["companyAffiliation"] = "", ["updateProductDetailsOnPurchase"] = true, ["enableCopayment"] = false,
                ["enableDiscount"] = false, ["enableReturns"] = true, ["enableFullTrust"] = false, ["adminIsTrustedPro"] = false,
                ["allowNegativeInventory"] = false, ["sellExpiredItem"] = false, ["roundUpPrices"] = true,
                ["nonAdminCanUpdateInventoryQuantity"] = true, ["allowSalesToMakePurchase"] = false,
                ["allowUsersToViewOwnTotals"] = true, ["enablePaymentByCashier"] = true,
                ["enableInterAccountTransferByCashier"] = true, ["installationID"] = "", ["defaultPrintOption"] = "",
                ["salesPrintOption"] = "", ["cashRegisterPrintOption"] = "", ["pickUpPrintOption"] = "",
                ["hideCustomerHistory"] = true, ["allowUsersToViewHistory"] = true, ["showHistoryPanel"] = true,
                ["showQueuePanel"] = true, ["showOSTrackerPanel"] = true, ["showExpiryHotlist"] = true,
                ["defaultCustomer"] = 1, ["defaultCashAccount"] = 1, ["showItemsInUnpaidInvoice"] = false,
                ["showItemsInPaidInvoice"] = true, ["showBarcodeInUnpaidInvoice"] = true, ["showBarcodeInPaidInvoice"] = false,
                ["defaultWindow"] = 0, ["autoSubmitPayment"] = false, ["closeWithShortage"] = true,
                ["maxAllowableShortage"] = 100, ["printRefunds"] = false, ["printReceiptOnPayment"] = false,
                ["enableWholesale"] = false, ["showCustomerBalanceOnReceipt"] = false
            };
        }
    }
}
