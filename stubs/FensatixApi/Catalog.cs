using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// Product search, the defaults the client falls back on, shelf names, inventory rows by
    /// product and converting stock from one row into another.
    /// </summary>
    public static class Catalog
    {
        /// <summary>
        /// Products whose name (ignoring case) or barcode holds every word of the query, best
        /// first: the whole name, then a whole word, then a word starting or ending with the
        /// query, then the rest.
        /// </summary>
        public static JsonArray Search(string? query)
        {
            query = query?.Trim() ?? "";
            if (query.Length == 0)
                return [];
            var words = query.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
            int Score(string name)
            {
                var parts = name.Split();
                if (name.Equals(query, StringComparison.OrdinalIgnoreCase))
                    return 100;
                if (parts.Any(p => p.Equals(query, StringComparison.OrdinalIgnoreCase)))
                    return 90;
                if (parts.Any(p => p.StartsWith(query, StringComparison.OrdinalIgnoreCase) || p.EndsWith(query, StringComparison.OrdinalIgnoreCase)))
                    return 85;
                return 80;
            }
            return Shape.List("product", Db.T("product").All
                .Where(p => words.All(w => Json.Str(p, "name").Contains(w, StringComparison.OrdinalIgnoreCase) || Json.Str(p, "barcode").Contains(w)))
                .OrderByDescending(p => Score(Json.Str(p, "name"))));
        }

        public static JsonObject DefaultGroup()
        {
            var groups = Db.T("itemgroup").All.ToList();
            var group = groups.FirstOrDefault(g => Json.Bool(g, "_default")) ?? groups.FirstOrDefault()
                ?? throw new ApiException(404, "There are no item groups");
            return Shape.Out("itemgroup", group);
        }

        /// <summary>
        /// The client the settings name as default, else the first.
        /// </summary>
        public static JsonObject DefaultClient()
        {
            var clients = Db.T("client");
            var client = clients.Find(Json.Int(Db.Settings, "defaultCustomer")) ?? clients.All.FirstOrDefault()
                ?? throw new ApiException(404, "There are no clients");
            return Shape.Out("client", client);
        }

        public static JsonArray Shelves() => Json.Array(Db.T("inventory").All.Select(r => Json.Str(r, "shelf"))
            .Append("Unshelved").Where(s => s.Length > 0).Distinct(StringComparer.Ordinal).Order(StringComparer.Ordinal));

        /// <summary>
        /// The inventory rows of the named product at every location. A product with no row yet
        /// gets one unsaved template row, so it can be put into stock the first time.
        /// </summary>
        public static JsonArray ByProduct(string? productName, HttpContext ctx)
        {
            var name = productName?.Trim() ?? "";
            var rows = Db.T("inventory").All.Where(r => Db.NameOf("product", Json.Int(r, "productId")).Trim().Equals(name, StringComparison.OrdinalIgnoreCase)).ToList();
            if (rows.Count > 0)
                return Shape.List("inventory", rows);
            if (Db.T("product").All.FirstOrDefault(p => Json.Str(p, "name").Trim().Equals(name, StringComparison.OrdinalIgnoreCase)) is not { } product)
                return [];
            var locationId = Db.Caller(ctx)?.LocationId ?? Db.T("businesslocation").All.Select(l => Json.Int(l, "id")).FirstOrDefault();
            return
            [
                new JsonObject
                {
                    ["id"] = 0, ["productId"] = Json.Int(product, "id"), ["name"] = Json.Str(product, "name"),
                    ["barcode"] = Json.Str(product, "barcode"), ["group"] = Json.Str(product, "group"),
                    ["associatedUser"] = Db.Caller(ctx)?.UserId ?? 0, ["locationId"] = locationId,
                    ["locationName"] = Db.NameOf("businesslocation", locationId), ["quantityOnHand"] = 0,
                    ["openingBalance"] = 0, ["usageIndex"] = 0, ["shelf"] = "Unshelved", ["unitOfSale"] = "Pieces",
                    ["unitCost"] = 0, ["unitPrice"] = 0, ["wholesalePrice"] = 0, ["markUp"] = product["defaultMarkUpPercent"]?.DeepClone() ?? 0,
                    ["batchNo"] = "", ["description"] = "", ["created"] = DateTime.Now, ["lastUsed"] = DateTime.MinValue,
                    ["manufacturingDate"] = DateTime.Today, ["expiryDate"] = DateTime.Today.AddYears(3),
                }
            ];
        }

        /// <summary>
        /// Takes quantity out of the source row and puts quantity x ratio into the target row
        /// (the screen reads "1 : ratio").
        /// </summary>
        public static void Convert(JsonObject body, HttpContext ctx)
        {
            var inventory = Db.T("inventory");
            var source = inventory.Get(Json.Int(body, "sourceItemId"));
            var target = inventory.Get(Json.Int(body, "targetItemId"));
            var quantity = Json.Dec(body, "quantity");
            var ratio = Json.Dec(body, "conversionRatio");
            if (ReferenceEquals(source, target))
                throw new ApiException(400, "Source and target are the same row");
            if (quantity <= 0 || ratio <= 0)
                throw new ApiException(400, "Quantity and ratio must be above zero");
            if (!Db.AllowNegativeInventory && Json.Dec(source, "quantityOnHand") < quantity)
                throw new ApiException(409, $"Not enough {Json.Str(source, "name")} in stock");
            var user = Db.NameOf("applicationuser", Db.Caller(ctx)?.UserId ?? 0);
            Stock.Change(source, -quantity, "Conversion", Json.Int(target, "id"), Json.Str(target, "name"), user);
            Stock.Change(target, quantity * ratio, "Conversion", Json.Int(source, "id"), Json.Str(source, "name"), user);
        }
    }
}
