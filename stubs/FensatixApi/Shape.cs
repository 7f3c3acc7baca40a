using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// Builds what is sent back: a copy of the stored document without the server's own fields
    /// (names starting with "_") and without typeInfo, with the derived figures filled in.
    /// </summary>
    public static class Shape
    {
        public static JsonObject Out(string table, JsonObject doc)
        {
            var o = doc.DeepClone().AsObject();
            foreach (var key in o.Select(p => p.Key).Where(k => k.StartsWith('_') || k.Equals("typeInfo", StringComparison.OrdinalIgnoreCase)).ToList())
                o.Remove(key);
            switch (table)
            {
                case "client" or "supplier" or "cashaccount" or "expense":
                    o["currentBalance"] = Json.Num(Accounts.Balance(table, doc));
                    break;
                case "inventory":
                    // The client's inventory type holds a whole number; a conversion may leave a fraction.
                    o["quantityOnHand"] = Json.Num(Math.Round(Json.Dec(doc, "quantityOnHand")));
                    break;
                case "applicationuser":
                    o["role"] ??= new JsonArray();
                    o["locationIDs"] ??= new JsonArray();
                    break;
                case "drugproduct":
                    o["classes"] ??= new JsonArray();
                    o["activeIngredients"] = Json.Array(Json.Ints(doc, "activeIngredientIds")
                        .Select(id => Db.T("drug").Find(id)).OfType<JsonObject>().Select(Ingredient));
                    break;
                case "recurringsale":
                    (o["sale"] as JsonObject)?.Remove("typeInfo");
                    break;
                case "stockdiscrepancyreport" when o["stockTake"] is JsonObject take && take["participantIds"] is null:
                    take["participantIds"] = Db.T("stocktake").Find(Json.Int(take, "id"))?["participantIds"]?.DeepClone() ?? new JsonArray();
                    break;
            }
            return o;
        }

        public static JsonArray List(string table, IEnumerable<JsonObject> docs) => Json.Array(docs.Select(d => Out(table, d)));

        /// <summary>
        /// A drug as an active ingredient of a drug product; its indications are left out.
        /// </summary>
        private static JsonObject Ingredient(JsonObject drug) => new()
        {
            ["id"] = Json.Int(drug, "id"),
            ["created"] = drug["created"]?.DeepClone(),
            ["name"] = Json.Str(drug, "name"),
            ["isInactive"] = Json.Bool(drug, "isInactive"),
            ["maximumDailyDose"] = drug["maximumDailyDose"]?.DeepClone(),
            ["belongsToClass"] = drug["belongsToClass"]?.DeepClone() ?? new JsonArray(),
            ["contraindications"] = drug["contraindications"]?.DeepClone() ?? new JsonArray(),
            ["sideEffects"] = drug["sideEffects"]?.DeepClone() ?? new JsonArray(),
        };

        /// <summary>
        /// One line of a session's transaction list, the members every transaction shares.
        /// </summary>
        public static JsonObject Minimal(Kind kind, JsonObject doc) => new()
        {
            ["id"] = Json.Int(doc, "id"),
            ["typeName"] = kind.TypeName,
            ["transactionDate"] = doc["transactionDate"]?.DeepClone(),
            ["created"] = doc["created"]?.DeepClone(),
            ["party"] = Kinds.Party(kind, doc),
            ["totalAmount"] = Json.Num(Json.Dec(doc, "totalAmount")),
            ["transactionStatus"] = Kinds.Status(kind, doc),
            ["isPending"] = Kinds.IsPending(kind, doc),
            ["sessionId"] = Json.Int(doc, "sessionId"),
            ["locationId"] = Json.Int(doc, "locationId"),
            ["locationName"] = Db.NameOf("businesslocation", Json.Int(doc, "locationId")),
            ["associatedUser"] = Json.Int(doc, "associatedUser"),
            ["associatedUserName"] = Db.NameOf("applicationuser", Json.Int(doc, "associatedUser")),
        };
    }
}
