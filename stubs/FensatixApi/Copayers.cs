using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// What a co-payer covers and what its clients did. The covered items are kept with the
    /// co-payer in a server field, since the client sends an empty list with every save of the
    /// co-payer's details.
    /// </summary>
    public static class Copayers
    {
        /// <summary>
        /// The type name a covered item carries when it is a product; any other name means a
        /// service.
        /// </summary>
        public const string ProductType = "Fensatix.DTO.InventoryManagement.ProductDTO";

        private static JsonObject? Item(JsonObject cover) =>
            Db.T(Json.Str(cover, "item.type") == ProductType ? "product" : "service").Find(Json.Int(cover, "item.id"));

        /// <summary>
        /// The covered products and services by name, with the share of the price the co-payer
        /// pays; items deleted since are left out.
        /// </summary>
        public static JsonArray ItemsCovered(int id) => Json.Array(Json.Objects(Db.T("copayer").Get(id), "_itemsCovered")
            .Where(c => Item(c) is not null)
            .Select(c => new JsonObject
            {
                ["id"] = Json.Int(c, "item.id"),
                ["name"] = Json.Str(Item(c), "name"),
                ["type"] = Json.Str(c, "item.type") == ProductType ? "Product" : "Service",
                ["percentageCovered"] = Json.Num(Json.Dec(c, "percentageCovered")),
            }));

        /// <summary>
        /// Replaces the covered items with those sent. Refuses (400) an unknown item or a share
        /// not above 0 and up to 100.
        /// </summary>
        public static void SetItemsCovered(int id, JsonArray body)
        {
            var copayer = Db.T("copayer").Get(id);
            var covers = new JsonArray();
            foreach (var cover in body.OfType<JsonObject>())
            {
                var percentage = Json.Dec(cover, "percentageCovered");
                if (Item(cover) is null)
                    throw new ApiException(400, $"Unknown item id {Json.Int(cover, "item.id")}");
                if (percentage <= 0 || percentage > 100)
                    throw new ApiException(400, "A share covered must be above 0 and up to 100");
                covers.Add(new JsonObject
                {
                    ["item"] = new JsonObject { ["id"] = Json.Int(cover, "item.id"), ["type"] = Json.Str(cover, "item.type") },
                    ["percentageCovered"] = Json.Num(percentage),
                });
            }
            copayer["_itemsCovered"] = covers;
        }

        /// <summary>
        /// The sales, returns, receipts and payments of the clients the co-payer covers, newest
        /// first, one page when asked, in the members all transactions share.
        /// </summary>
        public static JsonArray Transactions(int id, HttpRequest request)
        {
            Db.T("copayer").Get(id);
            var clients = Db.T("client").All.Where(c => Json.Int(c, "copayerId") == id).Select(c => Json.Int(c, "id")).ToHashSet();
            var docs = Kinds.All.Where(k => k.PartyTable == "client")
                .SelectMany(k => Db.T(k.Table).All.Where(d => clients.Contains(Json.Int(d, k.PartyPath))).Select(d => (Kind: k, Doc: d)))
                .OrderByDescending(x => Json.Date(x.Doc, "transactionDate")).ThenByDescending(x => Json.Date(x.Doc, "created"));
            return Json.Array(Query.Page(docs, request).Select(x => Shape.Minimal(x.Kind, x.Doc)));
        }
    }
}
