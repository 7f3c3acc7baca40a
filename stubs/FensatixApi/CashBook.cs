using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// The money movements of a cash account, worked out from the stored documents: receipts and
    /// transfers in add to it; refunds, supplier and expense payments and transfers out take from
    /// it.
    /// </summary>
    public static class CashBook
    {
        private static IEnumerable<(Kind Kind, JsonObject Doc, decimal Amount, string Party)> Movements(int id)
        {
            foreach (var kind in Kinds.All.Where(k => k.Money))
                foreach (var doc in Db.T(kind.Table).All)
                {
                    var total = Json.Dec(doc, "totalAmount");
                    if (Json.Int(doc, "accountId") == id)
                        yield return (kind, doc, kind.Table == "receipt" ? total : -total, Kinds.Party(kind, doc));
                    if (kind.Table == "cashtransfer" && Json.Int(doc, "toAccountId") == id)
                        yield return (kind, doc, total, Db.NameOf("cashaccount", Json.Int(doc, "accountId")));
                }
        }

        /// <summary>
        /// The movements in the fromDate..toDate range, with the balance after each counted from
        /// the opening balance over all of them, newest first, one page when asked. Money out is
        /// negative.
        /// </summary>
        public static JsonArray History(int id, HttpRequest request)
        {
            var account = Db.T("cashaccount").Get(id);
            var (from, to) = (Query.Date(request, "fromDate"), Query.Date(request, "toDate"));
            var balance = Json.Dec(account, "openingBalance");
            var rows = Movements(id).OrderBy(m => Json.Date(m.Doc, "transactionDate")).ThenBy(m => Json.Date(m.Doc, "created"))
                .Select(m => (Move: m, Balance: balance += m.Amount))
                .Where(x => Query.InRange(Json.Date(x.Move.Doc, "transactionDate"), from, to)).ToList()
                .Select((x, i) => new JsonObject
                {
                    ["sNo"] = i + 1,
                    ["transactionDate"] = x.Move.Doc["transactionDate"]?.DeepClone(),
                    ["id"] = Json.Int(x.Move.Doc, "id"),
                    ["sessionId"] = Json.Int(x.Move.Doc, "sessionId"),
                    ["typeName"] = x.Move.Kind.TypeName,
                    ["totalAmount"] = Json.Num(x.Move.Amount),
                    ["runningBalance"] = Json.Num(x.Balance),
                    ["created"] = x.Move.Doc["created"]?.DeepClone(),
                    ["locationName"] = Db.NameOf("businesslocation", Json.Int(x.Move.Doc, "locationId")),
                    ["associatedUserName"] = Db.NameOf("applicationuser", Json.Int(x.Move.Doc, "associatedUser")),
                    ["party"] = x.Move.Party,
                }).Reverse();
            return Json.Array(Query.Page(rows, request));
        }
    }
}
