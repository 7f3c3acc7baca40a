using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// Which fields of which documents hold ids of other documents. The client rebuilds its
    /// objects by looking every such id up in its caches and loses a whole list over one unknown
    /// id, so a document may not be saved with an unknown id, nor deleted while another points at it.
    /// </summary>
    public static class References
    {
        /// <summary>
        /// A path is dotted; a segment ending in "[]" runs over an array. The target "*" is a cart
        /// line's item, an inventory row or a service by the line's type name.
        /// </summary>
        private record Ref(string From, string Path, string To, bool Required);

        private static readonly Ref[] refs =
        [
            new("applicationuser", "locationIDs[]", "businesslocation", false),
            new("businesslocation", "administratorId", "applicationuser", true),
            new("businesslocation", "locationID", "businesslocation", false),
            new("activitysession", "hostUserId", "applicationuser", true),
            new("activitysession", "locationId", "businesslocation", true),
            new("itemgroup", "parentGroup.id", "itemgroup", false),
            new("inventory", "productId", "product", true),
            new("inventory", "locationId", "businesslocation", true),
            new("service", "locationId", "businesslocation", true),
            new("drugproduct", "activeIngredientIds[]", "drug", false),
            new("client", "copayerId", "copayer", false),
            new("stocktake", "createdBy", "applicationuser", true),
            new("stocktake", "items[].inventoryItemId", "inventory", true),
            new("stocktake", "items[].countedById", "applicationuser", false),
            new("stocktake", "participantIds[]", "applicationuser", false),
            new("stockdiscrepancyreport", "reportItems[].inventoryItemId", "inventory", true),
            new("stockdiscrepancyreport", "stockTake.id", "stocktake", false),
            new("recurringsale", "sale.customerId", "client", true),
            new("recurringsale", "sale.locationId", "businesslocation", true),
            new("recurringsale", "sale.cartItems[].item", "*", true),
            .. Kinds.All.SelectMany(k => new Ref[]
            {
                new(k.Table, "sessionId", "activitysession", true),
                new(k.Table, "locationId", "businesslocation", true),
            }),
            .. Kinds.All.Where(k => !k.Money).Select(k => new Ref(k.Table, "cartItems[].item", "*", true)),
            .. Kinds.All.Where(k => k.PartyTable is not null).Select(k => new Ref(k.Table, k.PartyPath, k.PartyTable!, true)),
            .. Kinds.All.Where(k => k.Money).Select(k => new Ref(k.Table, "accountId", "cashaccount", true)),
            new("inventorytransfer", "fromLocation.id", "businesslocation", true),
            new("returnsin", "referenceSale", "sale", false),
            new("returnsout", "referencePurchase", "purchase", false),
            new("receipt", "associatedSaleId", "sale", false),
            new("customerpayment", "associatedReturnsInId", "returnsin", false),
            new("supplierpayment", "purchaseId", "purchase", false),
            .. Db.TableNames.Where(t => t != "stocktake" && t != "stockdiscrepancyreport")
                .Select(t => new Ref(t, "associatedUser", "applicationuser", false)),
        ];

        private static IEnumerable<JsonNode?> Walk(JsonNode? node, string path)
        {
            IEnumerable<JsonNode?> nodes = [node];
            foreach (var part in path.Split('.'))
            {
                var many = part.EndsWith("[]");
                var key = many ? part[..^2] : part;
                nodes = nodes.Select(n => n is JsonObject o ? o[key] : null);
                if (many)
                    nodes = nodes.SelectMany(n => n is JsonArray a ? a : Enumerable.Empty<JsonNode?>());
            }
            return nodes;
        }

        private static IEnumerable<(string Table, int Id)> Targets(Ref r, JsonObject doc) =>
            Walk(doc, r.Path).Select(n => r.To == "*"
                ? (Json.Str(n, "type") == Kinds.InventoryType ? "inventory" : "service", Json.Int(n, "id"))
                : (r.To, (int)Json.Dec(n)));

        /// <summary>
        /// 400 when a required id is missing or any id names nothing stored.
        /// </summary>
        public static void Check(string table, JsonObject doc)
        {
            foreach (var r in refs.Where(r => r.From == table))
                foreach (var (to, id) in Targets(r, doc))
                {
                    if (id <= 0 && r.Required)
                        throw new ApiException(400, $"{r.Path} is required");
                    if (id > 0 && Db.T(to).Find(id) is null && !(to == table && id == Json.Int(doc, "id")))
                        throw new ApiException(400, $"Unknown {to} id {id} in {r.Path}");
                }
        }

        /// <summary>
        /// 409 when any other stored document still points at this one.
        /// </summary>
        public static void CheckUnused(string table, int id)
        {
            foreach (var r in refs.Where(r => r.To == table || (r.To == "*" && table is "inventory" or "service")))
                foreach (var doc in Db.T(r.From).All)
                    if ((r.From != table || Json.Int(doc, "id") != id) && Targets(r, doc).Contains((table, id)))
                        throw new ApiException(409, $"The {table} is in use by {r.From} {Json.Int(doc, "id")}");
        }
    }
}
