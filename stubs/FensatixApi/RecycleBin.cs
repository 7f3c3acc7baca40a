using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// The recycle bin, one kind of document at a time: listed as the client's deleted
    /// transactions (the document's own id, its party and total, who deleted it and when),
    /// restored under its own id with its stock moved again, or purged for good.
    /// </summary>
    public static class RecycleBin
    {
        private static IEnumerable<JsonObject> Of(Kind kind) => Db.RecycleBin.All.Where(e => Json.Str(e, "type") == kind.Table);

        /// <summary>
        /// The bin entry of the document; a document is in the bin at most once, as a restored one
        /// leaves it.
        /// </summary>
        private static JsonObject Entry(Kind kind, int id) =>
            Of(kind).FirstOrDefault(e => Json.Int(e, "documentId") == id) ?? throw new ApiException(404, $"No deleted {kind.Table} with id {id}");

        /// <summary>
        /// The deleted documents of the kind, last deleted first.
        /// </summary>
        public static JsonArray List(Kind kind) => Json.Array(Of(kind).OrderByDescending(e => Json.Date(e, "deletedOn")).Select(e => new JsonObject
        {
            ["id"] = Json.Int(e, "documentId"),
            ["party"] = Json.Str(e, "party"),
            ["totalAmount"] = e["totalAmount"]?.DeepClone(),
            ["deletedByID"] = Json.Int(e, "deletedByID"),
            ["deletedByName"] = Json.Str(e, "deletedByName"),
            ["deletedOn"] = e["deletedOn"]?.DeepClone(),
        }));

        /// <summary>
        /// Puts the document back under its id (ids are never reused, so the place is free) and
        /// moves its stock again. Refuses (400) when something it names is gone, and (409) when
        /// the stock is no longer there, before changing anything.
        /// </summary>
        public static void Restore(Kind kind, int id)
        {
            var entry = Entry(kind, id);
            var doc = entry["document"]!.DeepClone().AsObject();
            References.Check(kind.Table, doc);
            Stock.Apply(kind, null, doc, $"{kind.TypeName} #{id} restored");
            Db.T(kind.Table).Rows[id] = doc;
            Db.RecycleBin.Rows.Remove(Json.Int(entry, "id"));
        }

        public static void Purge(Kind kind, int id) => Db.RecycleBin.Rows.Remove(Json.Int(Entry(kind, id), "id"));
    }
}
