using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// Balances of clients, suppliers, cash accounts and expenses, and the paid amount and status
    /// of invoices, all worked out from the stored documents whenever they are asked for.
    /// </summary>
    public static class Accounts
    {
        private static decimal Total(JsonObject doc) => Json.Dec(doc, "totalAmount");

        private static IEnumerable<JsonObject> Docs(string table, string field, int id) =>
            Db.T(table).All.Where(d => Json.Int(d, field) == id);

        /// <summary>
        /// What an invoice asks for: its total, which already has the discount taken off (as
        /// PurchaseDto.AmountCharged has it).
        /// </summary>
        public static decimal Owed(JsonObject invoice) => Total(invoice);

        /// <summary>
        /// The movements of a client's or supplier's account, oldest first: what it was charged
        /// (positive) and what it paid or was credited (negative).
        /// </summary>
        public static List<(Kind Kind, JsonObject Doc, decimal Amount)> PartyRows(string table, int id)
        {
            var rows = new List<(Kind, JsonObject, decimal)>();
            void Add(string kind, string field, Func<JsonObject, bool> counts, Func<JsonObject, decimal> amount) =>
                rows.AddRange(Docs(kind, field, id).Where(counts).Select(d => (Kinds.Of(kind), d, amount(d))));

            if (table == "client")
            {
                Add("sale", "customerId", d => !Kinds.IsPending(Kinds.Of("sale"), d), d => Owed(d) - Json.Dec(d, "_initialPaid"));
                Add("receipt", "customerId", _ => true, d => -Total(d));
                Add("returnsin", "customerId", d => Json.Int(d, "status") >= 1, d => -Total(d));
                Add("customerpayment", "customerId", _ => true, Total);
            }
            else
            {
                // A pending purchase counts once something is paid on it, as its payments do.
                Add("purchase", "supplierId", d => !Kinds.IsPending(Kinds.Of("purchase"), d) || Json.Dec(d, "amountPaid") > 0, d => Owed(d) - Json.Dec(d, "_initialPaid"));
                Add("supplierpayment", "supplierId", _ => true, d => -Total(d));
                Add("returnsout", "supplierId", _ => true, d => -Total(d));
            }
            return [.. rows.OrderBy(r => Json.Date(r.Item2, "transactionDate")).ThenBy(r => Json.Date(r.Item2, "created"))];
        }

        public static decimal Balance(string table, JsonObject row)
        {
            var id = Json.Int(row, "id");
            var opening = Json.Dec(row, "openingBalance");
            return table switch
            {
                "client" or "supplier" => opening + PartyRows(table, id).Sum(r => r.Amount),
                "cashaccount" => opening + Docs("receipt", "accountId", id).Sum(Total)
                    - new[] { "customerpayment", "supplierpayment", "expensepayment", "cashtransfer" }.Sum(t => Docs(t, "accountId", id).Sum(Total))
                    + Docs("cashtransfer", "toAccountId", id).Sum(Total),
                "expense" => opening + Docs("expensepayment", "expenseId", id).Sum(Total)
                    + Docs("adjustment", "expenseAccount.id", id).Sum(Total),
                _ => Json.Dec(row, "currentBalance")
            };
        }

        /// <summary>
        /// The invoice a payment document settles, and the field that links them.
        /// </summary>
        public static (string Invoice, string Link)? InvoiceOf(string paymentTable) => paymentTable switch
        {
            "receipt" => ("sale", "associatedSaleId"),
            "customerpayment" => ("returnsin", "associatedReturnsInId"),
            "supplierpayment" => ("purchase", "purchaseId"),
            _ => null
        };

        /// <summary>
        /// Recomputes what has been paid on an invoice (paid when raised plus every linked
        /// payment) and sets its status: the one the client sent with a payment, moved on to
        /// paid/completed once nothing is owed; after a payment is removed (reopen) an invoice
        /// that owes again goes back to pending (a returns-in to approved), unless on credit.
        /// </summary>
        public static void Settle(string table, int id, int? sentStatus, bool reopen = false)
        {
            if (Db.T(table).Find(id) is not { } invoice)
                return;
            var (payments, link) = table switch
            {
                "sale" => ("receipt", "associatedSaleId"),
                "purchase" => ("supplierpayment", "purchaseId"),
                _ => ("customerpayment", "associatedReturnsInId")
            };
            var paid = Json.Dec(invoice, "_initialPaid") + Docs(payments, link, id).Sum(Total);
            invoice["amountPaid"] = Json.Num(paid);
            var settled = paid >= Owed(invoice);
            var status = sentStatus ?? Json.Int(invoice, "status");
            if (table == "returnsin")
                status = settled && status <= 1 ? 2 : !settled && reopen && status == 2 ? 1 : status;
            else
                status = settled && status == 0 ? 2 : !settled && reopen && status is not (0 or 1) ? 0 : status;
            invoice["status"] = status;
        }
    }
}
