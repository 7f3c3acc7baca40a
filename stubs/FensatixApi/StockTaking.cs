using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// What a stock take does beyond being stored: more counted lines, the inventory set to the
    /// count (after an optional reset of the location's balances to zero), and the discrepancies
    /// between the count and the balances on record. Every change of a balance goes to the ledger.
    /// </summary>
    public static class StockTaking
    {
        private static Table Takes => Db.T("stocktake");

        private static (int UserId, int LocationId) Caller(HttpContext ctx) =>
            Db.Caller(ctx) ?? throw new ApiException(409, "No user has logged in");

        /// <summary>
        /// The counted quantity of each inventory row, over all its lines, in counting order.
        /// </summary>
        private static IEnumerable<(JsonObject Row, decimal Counted)> Counts(JsonObject take) =>
            Json.Objects(take, "items").GroupBy(l => Json.Int(l, "inventoryItemId"))
                .Select(g => (Db.T("inventory").Get(g.Key), g.Sum(l => Json.Dec(l, "quantity"))));

        /// <summary>
        /// Appends the lines to the document and adds their value at the rows' cost and price to
        /// its totals.
        /// </summary>
        public static void AddItems(int id, JsonArray items)
        {
            var take = Takes.Get(id).DeepClone().AsObject();
            var lines = take["items"] as JsonArray ?? [];
            take["items"] = lines;
            foreach (var line in items.OfType<JsonObject>())
                lines.Add(line.DeepClone());
            References.Check("stocktake", take);
            foreach (var line in items.OfType<JsonObject>())
            {
                var row = Db.T("inventory").Get(Json.Int(line, "inventoryItemId"));
                var quantity = Json.Dec(line, "quantity");
                take["totalValueAtCost"] = Json.Num(Json.Dec(take, "totalValueAtCost") + quantity * Json.Dec(row, "unitCost"));
                take["totalValueAtSale"] = Json.Num(Json.Dec(take, "totalValueAtSale") + quantity * Json.Dec(row, "unitPrice"));
            }
            Takes.Rows[id] = take;
        }

        /// <summary>
        /// Sets every inventory row at the caller's location to zero; for an Admin or Super user
        /// only (403).
        /// </summary>
        public static void ResetInventory(HttpContext ctx)
        {
            var (userId, locationId) = Caller(ctx);
            var user = Db.T("applicationuser").Get(userId);
            if (user["role"] is not JsonArray roles || !roles.Any(r => Json.Str(r, "") is "Admin" or "Super"))
                throw new ApiException(403, "Only an administrator may reset inventory balances");
            foreach (var row in Db.T("inventory").All.Where(r => Json.Int(r, "locationId") == locationId && Json.Dec(r, "quantityOnHand") != 0).ToList())
                Stock.Change(row, -Json.Dec(row, "quantityOnHand"), "Stock reset", 0, Db.NameOf("businesslocation", locationId), Json.Str(user, "name"));
        }

        /// <summary>
        /// Sets each counted inventory row to the quantity counted.
        /// </summary>
        public static void UpdateInventory(int id, HttpContext ctx)
        {
            var take = Takes.Get(id);
            var userName = Db.NameOf("applicationuser", Caller(ctx).UserId);
            foreach (var (row, counted) in Counts(take).ToList())
            {
                var delta = counted - Json.Dec(row, "quantityOnHand");
                if (delta != 0)
                    Stock.Change(row, delta, $"Stock take #{id}", id, Db.NameOf("businesslocation", Json.Int(row, "locationId")), userName);
            }
        }

        /// <summary>
        /// A new, unsaved report on the document: each counted row with its count and the count
        /// less the balance on record, in quantity and valued at the row's cost and price. The
        /// stock take's creator is its supervisor.
        /// </summary>
        public static JsonObject DiscrepancyReport(int id)
        {
            var take = Takes.Get(id);
            return new JsonObject
            {
                ["id"] = 0,
                ["stockTake"] = Shape.Out("stocktake", take),
                ["stockDate"] = take["stockDate"]?.DeepClone(),
                ["reportDate"] = DateTime.Now,
                ["stockSupervisor"] = Db.NameOf("applicationuser", Json.Int(take, "createdBy")),
                ["reportItems"] = Json.Array(Counts(take).Select(x =>
                {
                    var difference = x.Counted - Json.Dec(x.Row, "quantityOnHand");
                    return new JsonObject
                    {
                        ["inventoryItemId"] = Json.Int(x.Row, "id"),
                        ["actualStockBalance"] = Json.Num(x.Counted),
                        ["differenceInQuantity"] = Json.Num(difference),
                        ["differenceInTotalCost"] = Json.Num(difference * Json.Dec(x.Row, "unitCost")),
                        ["differenceInTotalPrice"] = Json.Num(difference * Json.Dec(x.Row, "unitPrice")),
                    };
                })),
            };
        }
    }
}
