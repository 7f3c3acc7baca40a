using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// Moves stock for inventory documents. The client never sends changed inventory after a
    /// transaction; it re-reads the rows, so the server must change them. Every change is written
    /// to the ledger that the inventory history is built from.
    /// </summary>
    public static class Stock
    {
        /// <summary>
        /// The quantity changes a document's inventory lines make. A transfer also adds to the
        /// row of the same product, batch, expiry and unit at the receiving location; that row is
        /// made (not yet stored) when it does not exist and the document is being applied.
        /// </summary>
        private static List<(JsonObject Row, decimal Delta)> Moves(Kind kind, JsonObject doc, bool applying)
        {
            var moves = new List<(JsonObject, decimal)>();
            if (kind.StockSign == 0)
                return moves;
            var made = new Dictionary<string, JsonObject>();
            foreach (var line in Json.Objects(doc, "cartItems"))
            {
                if (Json.Str(line, "item.type") != Kinds.InventoryType || Db.T("inventory").Find(Json.Int(line, "item.id")) is not { } row)
                    continue;
                var quantity = Json.Dec(line, "quantity");
                moves.Add((row, kind.StockSign * quantity));
                if (kind.Table == "inventorytransfer" && Receiving(row, Json.Int(doc, "toLocation.id"), made, applying) is { } target)
                    moves.Add((target, quantity));
            }
            return moves;
        }

        private static JsonObject? Receiving(JsonObject row, int locationId, Dictionary<string, JsonObject> made, bool create)
        {
            var key = string.Join("|", Json.Int(row, "productId"), locationId, Json.Str(row, "batchNo"), Json.Date(row, "expiryDate"), Json.Str(row, "unitOfSale"));
            var found = Db.T("inventory").All.FirstOrDefault(r => key == string.Join("|", Json.Int(r, "productId"), Json.Int(r, "locationId"),
                Json.Str(r, "batchNo"), Json.Date(r, "expiryDate"), Json.Str(r, "unitOfSale")));
            if (found is not null || !create)
                return found;
            if (!made.TryGetValue(key, out var fresh))
            {
                fresh = row.DeepClone().AsObject();
                fresh.Remove("id");
                fresh["locationId"] = locationId;
                fresh["locationName"] = Db.NameOf("businesslocation", locationId);
                fresh["quantityOnHand"] = 0;
                fresh["openingBalance"] = 0;
                fresh["usageIndex"] = 0;
                made[key] = fresh;
            }
            return fresh;
        }

        /// <summary>
        /// Takes back what the stored document moved (before) and makes the moves of the new one
        /// (after); either may be null for a create or a delete. Refuses (409) before changing
        /// anything if a row would go below zero and the settings do not allow that.
        /// </summary>
        public static void Apply(Kind kind, JsonObject? before, JsonObject? after, string transaction)
        {
            var net = new Dictionary<JsonObject, decimal>(ReferenceEqualityComparer.Instance);
            if (before is not null)
                foreach (var (row, delta) in Moves(kind, before, false))
                    net[row] = net.GetValueOrDefault(row) - delta;
            if (after is not null)
                foreach (var (row, delta) in Moves(kind, after, true))
                    net[row] = net.GetValueOrDefault(row) + delta;
            if (!Db.AllowNegativeInventory)
                foreach (var (row, delta) in net)
                    if (delta < 0 && Json.Dec(row, "quantityOnHand") + delta < 0)
                        throw new ApiException(409, $"Not enough {Json.Str(row, "name")} in stock");

            var doc = (after ?? before)!;
            var party = Kinds.Party(kind, doc);
            foreach (var (row, delta) in net.Where(m => m.Value != 0))
            {
                if (row["id"] is null)
                    Db.T("inventory").Insert(row);
                var receiving = kind.Table == "inventorytransfer" && Json.Int(row, "locationId") == Json.Int(doc, "toLocation.id");
                Change(row, delta, transaction, Json.Int(doc, "id"),
                    receiving ? Db.NameOf("businesslocation", Json.Int(doc, "fromLocation.id")) : party,
                    Db.NameOf("applicationuser", Json.Int(doc, "associatedUser")));
            }
        }

        public static void Change(JsonObject row, decimal delta, string transaction, int documentId, string party, string userName)
        {
            row["quantityOnHand"] = Json.Num(Json.Dec(row, "quantityOnHand") + delta);
            Db.Ledger.Add(new(Json.Int(row, "id"), delta, DateTime.Now, transaction, documentId, party, userName));
        }
    }
}
