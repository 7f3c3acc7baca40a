using System.Globalization;
using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// Account histories, an inventory row's history, consumption over a period and the
    /// dashboard summary, all worked out from the stored documents and the stock ledger.
    /// </summary>
    public static class Reports
    {
        /// <summary>
        /// A client's or supplier's account, numbered and balanced from its opening balance
        /// oldest first, answered newest first a page at a time (the first row's number is the
        /// row count).
        /// </summary>
        public static JsonArray PartyHistory(string table, int id, HttpRequest request)
        {
            var party = Db.T(table).Get(id);
            var balance = Json.Dec(party, "openingBalance");
            var rows = Accounts.PartyRows(table, id).Select((r, i) => new JsonObject
            {
                ["sNo"] = i + 1,
                ["transactionDate"] = r.Doc["transactionDate"]?.DeepClone(),
                ["id"] = Json.Int(r.Doc, "id"),
                ["sessionId"] = Json.Int(r.Doc, "sessionId"),
                ["typeName"] = r.Kind.TypeName,
                ["totalAmount"] = Json.Num(Math.Abs(r.Amount)),
                ["runningBalance"] = Json.Num(balance += r.Amount),
                ["created"] = r.Doc["created"]?.DeepClone(),
                ["locationName"] = Db.NameOf("businesslocation", Json.Int(r.Doc, "locationId")),
                ["associatedUserName"] = Db.NameOf("applicationuser", Json.Int(r.Doc, "associatedUser")),
                ["party"] = Json.Str(party, "name"),
            }).Reverse().ToList();
            var size = Query.Int(request, "pagesize");
            var number = Math.Max(1, Query.Int(request, "pagenumber") ?? 1);
            return Json.Array(size > 0 ? rows.Skip((number - 1) * size.Value).Take(size.Value) : rows);
        }

        /// <summary>
        /// The movements of one inventory row in the fromDate..toDate range, with the balance
        /// after each counted from the row's opening balance over all its movements.
        /// </summary>
        public static JsonArray InventoryHistory(int id, HttpRequest request)
        {
            var row = Db.T("inventory").Get(id);
            var (from, to) = (Query.Date(request, "fromDate"), Query.Date(request, "toDate"));
            var balance = Json.Dec(row, "openingBalance");
            var moves = Db.Ledger.Where(m => m.InventoryId == id).OrderBy(m => m.At)
                .Select(m => (Move: m, Balance: balance += m.Delta)).Where(x => Query.InRange(x.Move.At, from, to)).ToList();
            var rows = moves.Select((x, i) => new JsonObject
            {
                ["sNo"] = i + 1,
                ["id"] = x.Move.DocumentId,
                ["quantity"] = Json.Num(x.Move.Delta),
                ["runningBalance"] = Json.Num(x.Balance),
                ["transaction"] = x.Move.Transaction,
                ["created"] = x.Move.At,
                ["party"] = x.Move.Party,
                ["associatedUserName"] = x.Move.UserName,
            }).Reverse();
            return Json.Array(Query.Page(rows, request));
        }

        /// <summary>
        /// A line's takings: quantity times price less its discount (an amount, or a percent
        /// of the line when the discount type is 1).
        /// </summary>
        public static decimal LineTotal(JsonObject line)
        {
            var gross = Json.Dec(line, "quantity") * Json.Dec(line, "unitPrice");
            var discount = Json.Dec(line, "discountAmount");
            return gross - (Json.Int(line, "discountType") == 1 ? gross * discount / 100 : discount);
        }

        private static string ItemName(JsonObject line) => Json.Str(line, "item.type") == Kinds.InventoryType
            ? Db.NameOf("product", Json.Int(Db.T("inventory").Find(Json.Int(line, "item.id")), "productId"))
            : Db.NameOf("service", Json.Int(line, "item.id"));

        /// <summary>
        /// Inventory sold in the fromDate..toDate range less what came back, by product and unit,
        /// biggest takings first.
        /// </summary>
        public static JsonArray Consumption(HttpRequest request)
        {
            var (from, to) = (Query.Date(request, "fromDate"), Query.Date(request, "toDate"));
            IEnumerable<(JsonObject Line, int Sign)> Lines(string table, int sign) => Db.T(table).All
                .Where(d => Query.InRange(Json.Date(d, "transactionDate"), from, to))
                .SelectMany(d => Json.Objects(d, "cartItems")).Where(l => Json.Str(l, "item.type") == Kinds.InventoryType)
                .Select(l => (l, sign));
            return Json.Array(Lines("sale", 1).Concat(Lines("returnsin", -1))
                .GroupBy(x => (Name: ItemName(x.Line), Unit: Json.Str(Db.T("inventory").Find(Json.Int(x.Line, "item.id")), "unitOfSale")))
                .Select(g =>
                {
                    var quantity = g.Sum(x => x.Sign * Json.Dec(x.Line, "quantity"));
                    var total = g.Sum(x => x.Sign * LineTotal(x.Line));
                    return (g.Key, quantity, total);
                })
                .OrderByDescending(x => x.total)
                .Select(x => new JsonObject
                {
                    ["name"] = x.Key.Name,
                    ["unitOfSale"] = x.Key.Unit,
                    ["quantity"] = Json.Num(x.quantity),
                    ["averagePrice"] = Json.Num(x.quantity == 0 ? 0 : Math.Round(x.total / x.quantity, 2)),
                    ["total"] = Json.Num(x.total),
                }));
        }

        private static JsonArray Items<T>(IEnumerable<(T Header, decimal Value)> items) =>
            Json.Array(items.Select(x => new JsonObject { ["header"] = JsonValue.Create(x.Header), ["value"] = Json.Num(x.Value) }));

        private static IEnumerable<(string, decimal)> Top(IEnumerable<(string Header, decimal Value)> items) =>
            items.GroupBy(x => x.Header).Select(g => (g.Key, g.Sum(x => x.Value))).OrderByDescending(x => x.Item2).Take(5);

        /// <summary>
        /// The dashboard figures for every location, or for one.
        /// </summary>
        public static JsonObject Summary(int? locationId)
        {
            if (locationId is { } l)
                Db.T("businesslocation").Get(l);
            bool Here(JsonObject d) => locationId is null || Json.Int(d, "locationId") == locationId;
            var now = DateTime.Now;
            var today = now.Date;
            var weekStart = today.AddDays(-(((int)today.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7));
            var saleKind = Kinds.Of("sale");
            var sales = Db.T("sale").All.Where(Here).Where(s => !Kinds.IsPending(saleKind, s))
                .Select(s => (Doc: s, At: Json.Date(s, "transactionDate"), Total: Json.Dec(s, "totalAmount"))).ToList();
            var lines = sales.SelectMany(s => Json.Objects(s.Doc, "cartItems")).ToList();
            var receipts = Db.T("receipt").All.Where(Here).ToList();
            var inventory = Db.T("inventory").All.Where(Here).ToList();
            var clients = Db.T("client").All.Select(c => (Row: c, Balance: Accounts.Balance("client", c))).ToList();
            var cash = Db.T("cashaccount").All.Select(a => (Type: Json.Int(a, "accountType"), Balance: Accounts.Balance("cashaccount", a))).ToList();
            decimal Profit(JsonObject s) => Json.Dec(s, "totalAmount") - Json.Objects(s, "cartItems").Sum(x => Json.Dec(x, "quantity") * Json.Dec(x, "unitCost"));
            decimal SalesFrom(DateTime start) => sales.Where(s => s.At >= start).Sum(s => s.Total);
            string GroupOf(JsonObject line)
            {
                var group = Json.Str(line, "item.type") == Kinds.InventoryType
                    ? Json.Str(Db.T("product").Find(Json.Int(Db.T("inventory").Find(Json.Int(line, "item.id")), "productId")), "group")
                    : Json.Str(Db.T("service").Find(Json.Int(line, "item.id")), "group");
                return group.Length > 0 ? group : "Ungrouped";
            }

            return new JsonObject
            {
                ["creditorCount"] = Db.T("supplier").All.Count(s => Accounts.Balance("supplier", s) > 0),
                ["customerCount"] = clients.Count(c => !Json.Bool(c.Row, "isInactive")),
                ["customerDeposits"] = Json.Num(-clients.Where(c => c.Balance < 0).Sum(c => c.Balance)),
                ["itemsCount"] = inventory.Count,
                ["pendingSales"] = Db.T("sale").All.Where(Here).Count(s => Kinds.IsPending(saleKind, s)),
                ["stockValueAtCost"] = Json.Num(inventory.Sum(r => Json.Dec(r, "quantityOnHand") * Json.Dec(r, "unitCost"))),
                ["stockValueAtSale"] = Json.Num(inventory.Sum(r => Json.Dec(r, "quantityOnHand") * Json.Dec(r, "unitPrice"))),
                ["thisWeekSales"] = Json.Num(SalesFrom(weekStart)),
                ["thisMonthSales"] = Json.Num(SalesFrom(new DateTime(today.Year, today.Month, 1))),
                ["thisYearSales"] = Json.Num(SalesFrom(new DateTime(today.Year, 1, 1))),
                ["todayCollections"] = Json.Num(receipts.Where(r => Json.Date(r, "transactionDate").Date == today).Sum(r => Json.Dec(r, "totalAmount"))),
                ["todayCredits"] = Json.Num(Db.T("sale").All.Where(Here).Where(s => Json.Int(s, "status") == 1 && Json.Date(s, "_creditedOn").Date == today)
                    .Sum(s => Json.Dec(s, "totalAmount") - Json.Dec(s, "amountPaid"))),
                ["todayMargin"] = Json.Num(sales.Where(s => s.At.Date == today).Sum(s => Profit(s.Doc))),
                ["unpaidPurchases"] = Json.Num(Db.T("purchase").All.Where(Here).Where(p => Json.Int(p, "status") is 0 or 1)
                    .Sum(p => Accounts.Owed(p) - Json.Dec(p, "amountPaid"))),
                ["totalCash"] = Json.Num(cash.Sum(a => a.Balance)),
                ["cashAtBank"] = Json.Num(cash.Where(a => a.Type == 1).Sum(a => a.Balance)),
                ["cashAtHand"] = Json.Num(cash.Where(a => a.Type == 0).Sum(a => a.Balance)),
                ["recentTransactions"] = Shape.List("receipt", receipts.OrderByDescending(r => Json.Date(r, "created")).Take(10)),
                ["stockValueByLocation"] = Items(inventory.GroupBy(r => Json.Int(r, "locationId"))
                    .Select(g => (g.Key, g.Sum(r => Json.Dec(r, "quantityOnHand") * Json.Dec(r, "unitCost"))))),
                ["topPerformingProductGroup"] = Items(Top(lines.Select(x => (GroupOf(x), LineTotal(x))))),
                ["topPerformingCustomer"] = Items(Top(sales.Select(s => (Kinds.Party(saleKind, s.Doc), s.Total)))),
                ["thisMonthSalesByDate"] = Items(Enumerable.Range(1, today.Day).Select(d => new DateTime(today.Year, today.Month, d))
                    .Select(d => (d.ToString("dd MMM"), sales.Where(s => s.At.Date == d).Sum(s => s.Total)))),
                ["thisYearSalesByMonth"] = Items(Enumerable.Range(1, today.Month)
                    .Select(m => (CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(m), sales.Where(s => s.At.Year == today.Year && s.At.Month == m).Sum(s => s.Total)))),
                ["thisWeekSalesByDay"] = Items(Enumerable.Range(0, (today - weekStart).Days + 1).Select(d => weekStart.AddDays(d))
                    .Select(d => (d.ToString("ddd"), sales.Where(s => s.At.Date == d).Sum(s => s.Total)))),
                ["topPerformingday"] = Items(Top(sales.Select(s => (s.At.DayOfWeek.ToString(), s.Total)))),
                ["topPerformingExpense"] = Items(Top(Db.T("expensepayment").All.Where(Here)
                    .Select(p => (Db.NameOf("expense", Json.Int(p, "expenseId")), Json.Dec(p, "totalAmount"))))),
                ["topPerformingHour"] = Items(Top(sales.Select(s => ($"{s.At.Hour:00}:00", s.Total)))),
                ["topPerformingMonth"] = Items(Top(sales.Select(s => (CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(s.At.Month), s.Total)))),
                ["topPerformingProductByAmount"] = Items(Top(lines.Select(x => (ItemName(x), LineTotal(x))))),
                ["topPerformingProductByQuantity"] = Items(Top(lines.Select(x => (ItemName(x), Json.Dec(x, "quantity"))))),
                ["topPerformingSalesperson"] = Items(Top(sales.Select(s => (Db.NameOf("applicationuser", Json.Int(s.Doc, "associatedUser")), s.Total)))),
            };
        }
    }
}
