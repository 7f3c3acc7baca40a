using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// Saving, changing and deleting transaction documents, with the stock they move, the
    /// invoices their payments settle, and the recycle bin for deleted ones.
    /// </summary>
    public static class Documents
    {
        private static bool IsInvoice(Kind kind) => kind.Table is "sale" or "purchase" or "returnsin";

        /// <summary>
        /// Documents whose transaction date falls in the startDate..endDate query, newest first.
        /// </summary>
        public static IEnumerable<JsonObject> InRange(Kind kind, HttpRequest request)
        {
            var (from, to) = (Query.Date(request, "startDate"), Query.Date(request, "endDate"));
            return Db.T(kind.Table).All.Where(d => Query.InRange(Json.Date(d, "transactionDate"), from, to))
                .OrderByDescending(d => Json.Date(d, "transactionDate")).ThenByDescending(d => Json.Int(d, "id"));
        }

        /// <summary>
        /// The sales report: count, total and profit over the whole range, and the asked page.
        /// </summary>
        public static JsonObject SaleReport(HttpRequest request)
        {
            var sales = InRange(Kinds.Of("sale"), request).ToList();
            var profit = sales.Sum(s => Json.Dec(s, "totalAmount") - Json.Objects(s, "cartItems").Sum(l => Json.Dec(l, "quantity") * Json.Dec(l, "unitCost")));
            return new JsonObject
            {
                ["numberOfTransactions"] = sales.Count,
                ["totalOfTransactions"] = Json.Num(sales.Sum(s => Json.Dec(s, "totalAmount"))),
                ["profit"] = Json.Num(profit),
                ["transactions"] = Shape.List("sale", Query.Page(sales, request)),
            };
        }

        private static void Clean(Kind kind, JsonObject body)
        {
            body.Remove("typeInfo");
            if (!kind.Money)
                body["cartItems"] ??= new JsonArray();
            if (kind.Table == "inventorytransfer" && Json.Int(body, "fromLocation.id") == Json.Int(body, "toLocation.id"))
                throw new ApiException(400, "A transfer needs two different locations");
            if (kind.Table == "cashtransfer" && Json.Int(body, "accountId") == Json.Int(body, "toAccountId"))
                throw new ApiException(400, "A transfer needs two different accounts");
            References.Check(kind.Table, body);
        }

        private static string Label(Kind kind, int id) => $"{kind.TypeName} #{id}";

        public static JsonObject Create(Kind kind, JsonObject body, HttpRequest request)
        {
            // Expense payments and cash transfers are sent to the same route whether new or not.
            if (kind.Table is "expensepayment" or "cashtransfer" && Json.Int(body, "id") > 0 && Db.T(kind.Table).Find(Json.Int(body, "id")) is not null)
                return Update(kind, Json.Int(body, "id"), body);

            Clean(kind, body);
            if (IsInvoice(kind))
                body["_initialPaid"] = Json.Num(Json.Dec(body, "amountPaid"));
            var table = Db.T(kind.Table);
            var doc = table.Insert(body);
            try
            {
                Stock.Apply(kind, null, doc, Label(kind, Json.Int(doc, "id")));
            }
            catch
            {
                table.Rows.Remove(Json.Int(doc, "id"));
                throw;
            }

            if (kind.Table == "sale")
                foreach (var line in Json.Objects(doc, "cartItems"))
                    if (Db.T(Json.Str(line, "item.type") == Kinds.InventoryType ? "inventory" : "service").Find(Json.Int(line, "item.id")) is { } item)
                    {
                        item["usageIndex"] = Json.Int(item, "usageIndex") + 1;
                        item["lastUsed"] = doc["transactionDate"]?.DeepClone();
                    }
            CopyPrices(kind, doc);
            if (Accounts.InvoiceOf(kind.Table) is (string invoice, string link))
                Accounts.Settle(invoice, Json.Int(doc, link), Query.Int(request, "invoiceStatus"));
            return doc;
        }

        /// <summary>
        /// A purchase sets the cost and price of its rows when the settings say so.
        /// </summary>
        private static void CopyPrices(Kind kind, JsonObject doc)
        {
            if (kind.Table != "purchase" || !Json.Bool(Db.Settings, "updateProductDetailsOnPurchase"))
                return;
            foreach (var line in Json.Objects(doc, "cartItems").Where(l => Json.Str(l, "item.type") == Kinds.InventoryType))
                if (Db.T("inventory").Find(Json.Int(line, "item.id")) is { } row)
                {
                    row["unitCost"] = Json.Num(Json.Dec(line, "unitCost"));
                    if (Json.Dec(line, "unitPrice") > 0)
                        row["unitPrice"] = Json.Num(Json.Dec(line, "unitPrice"));
                }
        }

        /// <summary>
        /// Replaces a document as sent, keeping the server's own fields, and moves the stock
        /// difference between the old and new lines.
        /// </summary>
        public static JsonObject Update(Kind kind, int id, JsonObject body)
        {
            var table = Db.T(kind.Table);
            var old = table.Get(id);
            body["id"] = id;
            foreach (var (key, value) in old.Where(p => p.Key.StartsWith('_')).ToList())
                body[key] = value?.DeepClone();
            Clean(kind, body);
            Stock.Apply(kind, old, body, Label(kind, id) + " changed");
            var doc = table.Replace(id, body);
            CopyPrices(kind, doc);
            if (IsInvoice(kind))
                Accounts.Settle(kind.Table, id, null);
            if (Accounts.InvoiceOf(kind.Table) is (string invoice, string link))
            {
                Accounts.Settle(invoice, Json.Int(old, link), null, reopen: true);
                Accounts.Settle(invoice, Json.Int(doc, link), null);
            }
            return doc;
        }

        public static void Delete(Kind kind, int id, HttpContext ctx)
        {
            var table = Db.T(kind.Table);
            var old = table.Get(id);
            References.CheckUnused(kind.Table, id);
            Stock.Apply(kind, old, null, Label(kind, id) + " deleted");
            table.Rows.Remove(id);
            if (Accounts.InvoiceOf(kind.Table) is (string invoice, string link))
                Accounts.Settle(invoice, Json.Int(old, link), null, reopen: true);
            if (!kind.Binned)
                return;
            var by = Db.Caller(ctx)?.UserId ?? 0;
            Db.RecycleBin.Insert(new JsonObject
            {
                ["type"] = kind.Table,
                ["typeName"] = kind.TypeName,
                ["documentId"] = id,
                ["party"] = Kinds.Party(kind, old),
                ["totalAmount"] = Json.Num(Json.Dec(old, "totalAmount")),
                ["deletedByID"] = by,
                ["deletedByName"] = Db.NameOf("applicationuser", by),
                ["deletedOn"] = DateTime.Now,
                // Kept whole, server fields too, so a restore puts back what was there.
                ["document"] = old,
            });
        }

        /// <summary>
        /// Puts a sale on the customer's account: applied as a change first, then status Credit,
        /// remembering the cashier's session so the sale shows in that session's list too.
        /// </summary>
        public static void MarkSaleAsCredit(JsonObject body, HttpRequest request)
        {
            var sessionId = Query.Int(request, "sessionId") ?? 0;
            if (sessionId > 0 && Db.T("activitysession").Find(sessionId) is null)
                throw new ApiException(400, $"Unknown session {sessionId}");
            var sale = Update(Kinds.Of("sale"), Json.Int(body, "id"), body);
            sale["status"] = 1;
            sale["_creditSessionId"] = sessionId;
            sale["_creditedOn"] = DateTime.Now;
        }

        /// <summary>
        /// Marks a purchase as bought on credit (status Credit) or approves a returns-in (status
        /// Approved), after applying the document as sent.
        /// </summary>
        public static void SetStatus(string table, JsonObject body, int status)
        {
            Update(Kinds.Of(table), Json.Int(body, "id"), body)["status"] = status;
        }
    }
}
