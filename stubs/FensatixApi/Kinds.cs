using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// The fifteen kinds of transaction document. Status numbers are those of the client's enums:
    /// invoices 0 Pending, 1 Credit, 2 Paid (Closed), 5 PartPaid; refunds 0 Pending, 1 Approved,
    /// 2 Completed (Received, Processed); orders 0 Pending.
    /// </summary>
    public static class Kinds
    {
        /// <summary>
        /// The type name a cart line carries when its item is an inventory row; any other name
        /// means a service.
        /// </summary>
        public const string InventoryType = "Fensatix.DTO.InventoryManagement.InventoryDTO";

        private static readonly string[] invoice = ["Pending", "Credit", "Paid", "Dispensed", "Reprint", "PartPaid"];
        private static readonly string[] refund = ["Pending", "Approved", "Completed"];
        private static readonly string[] order = ["Pending", "Declined", "Approved", "Sent", "Filled"];

        public static readonly Kind[] All =
        [
            new("sale", "Sale", "customerId", "client", -1, 1, invoice, Binned: true),
            new("purchase", "Purchase", "supplierId", "supplier", 1, 1, invoice, Binned: true),
            new("returnsin", "Returns In", "customerId", "client", 1, 2, refund, Binned: true),
            new("returnsout", "Returns Out", "supplierId", "supplier", -1, 1, refund, Binned: true),
            new("adjustment", "Adjustment", "expenseAccount.id", "expense", -1, 1, refund, Binned: true),
            new("inventorytransfer", "Transfer", "toLocation.id", "businesslocation", -1, 2, refund, Binned: true),
            new("purchaseorder", "Order", "supplierId", "supplier", 0, 1, order, Binned: true),
            new("requisition", "Requisition", "destination", null, 0, 1, []),
            new("siv", "Store Issue Voucher", "destinationID", "businesslocation", -1, 1, []),
            new("srv", "Store Receipt Voucher", "source", null, 1, 1, []),
            new("receipt", "Receipt", "customerId", "client", 0, 0, [], Money: true),
            new("customerpayment", "Payment", "customerId", "client", 0, 0, [], Money: true),
            new("supplierpayment", "Payment", "supplierId", "supplier", 0, 0, [], Money: true),
            new("expensepayment", "Payment", "expenseId", "expense", 0, 0, [], Money: true),
            new("cashtransfer", "Transfer", "toAccountId", "cashaccount", 0, 0, [], Money: true),
        ];

        public static Kind Of(string table) => All.First(k => k.Table == table);

        public static bool IsPending(Kind kind, JsonObject doc) => Json.Int(doc, "status") < kind.PendingBelow;

        public static string Status(Kind kind, JsonObject doc)
        {
            var status = Json.Int(doc, "status");
            if (kind.StatusNames.Length == 0)
                return "";
            return status >= 0 && status < kind.StatusNames.Length ? kind.StatusNames[status] : status.ToString();
        }

        /// <summary>
        /// The name of the document's customer, supplier, expense, account or other location, or
        /// its free-text source or destination.
        /// </summary>
        public static string Party(Kind kind, JsonObject doc) =>
            kind.PartyTable is null ? Json.Str(doc, kind.PartyPath) : Db.NameOf(kind.PartyTable, Json.Int(doc, kind.PartyPath));

        /// <summary>
        /// Every stored document of every kind, with its kind.
        /// </summary>
        public static IEnumerable<(Kind Kind, JsonObject Doc)> Documents() =>
            All.SelectMany(k => Db.T(k.Table).All.Select(d => (k, d)));
    }
}
