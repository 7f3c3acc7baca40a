using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// Saving, changing and deleting master data (locations, item groups, products, inventory rows,
    /// services, drugs, clients, suppliers, co-payers, expenses, cash accounts) and of stock takes,
    /// discrepancy reports and recurring sales: stored as sent, with ids checked, and an inventory
    /// row's quantity changes kept in the ledger.
    /// </summary>
    public static class Master
    {
        /// <summary>
        /// Clients and suppliers are named by first and other names; the client cannot send a
        /// name for them.
        /// </summary>
        private static void Clean(string table, JsonObject body)
        {
            if (table is "client" or "supplier")
                body["name"] = $"{Json.Str(body, "firstName")} {Json.Str(body, "otherNames")}".Trim();
            if (table == "drugproduct")
                body.Remove("activeIngredients");
            References.Check(table, body);
        }

        private static string UserName(JsonObject doc) => Db.NameOf("applicationuser", Json.Int(doc, "associatedUser"));

        public static JsonObject Create(string table, JsonObject body)
        {
            Clean(table, body);
            var doc = Db.T(table).Insert(body);
            if (table == "inventory")
            {
                // The row starts at its opening balance; stock it arrives with beyond that is
                // booked as one opening movement.
                var opening = Json.Dec(doc, "openingBalance");
                var delta = Json.Dec(doc, "quantityOnHand") - opening;
                doc["quantityOnHand"] = Json.Num(opening);
                if (delta != 0)
                    Stock.Change(doc, delta, "Opening", Json.Int(doc, "id"), Db.NameOf("businesslocation", Json.Int(doc, "locationId")), UserName(doc));
            }
            return doc;
        }

        public static JsonObject Update(string table, int id, JsonObject body)
        {
            var old = Db.T(table).Get(id);
            body["id"] = id;
            foreach (var (key, value) in old.Where(p => p.Key.StartsWith('_')).ToList())
                body[key] = value?.DeepClone();
            Clean(table, body);
            if (table == "inventory")
            {
                // A different quantity is a count made by hand; it is kept as a movement.
                var delta = Json.Dec(body, "quantityOnHand") - Json.Dec(old, "quantityOnHand");
                body["quantityOnHand"] = old["quantityOnHand"]?.DeepClone();
                Db.T(table).Replace(id, body);
                if (delta != 0)
                    Stock.Change(body, delta, "Manual update", id, Db.NameOf("businesslocation", Json.Int(body, "locationId")), UserName(body));
                return body;
            }
            return Db.T(table).Replace(id, body);
        }

        public static void Delete(string table, int id)
        {
            var doc = Db.T(table).Get(id);
            References.CheckUnused(table, id);
            // Products and services name their group rather than point at it.
            if (table == "itemgroup" && Db.T("product").All.Concat(Db.T("service").All).Any(p => Json.Str(p, "group") == Json.Str(doc, "name")))
                throw new ApiException(409, "The item group has products or services");
            Db.T(table).Rows.Remove(id);
            if (table == "inventory")
                Db.Ledger.RemoveAll(m => m.InventoryId == id);
        }
    }
}
