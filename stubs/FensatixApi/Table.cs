using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// One resource kept in memory: documents by id, with ids handed out from 1 upwards and never
    /// reused.
    /// </summary>
    public class Table(string name)
    {
        private int next = 1;

        public string Name { get; } = name;
        public SortedDictionary<int, JsonObject> Rows { get; } = [];
        public IEnumerable<JsonObject> All => Rows.Values;

        public JsonObject? Find(int id) => Rows.GetValueOrDefault(id);

        public JsonObject Get(int id) => Find(id) ?? throw new ApiException(404, $"No {Name} with id {id}");

        /// <summary>
        /// Stores a new document; its id and creation time are the server's, whatever was sent.
        /// </summary>
        public JsonObject Insert(JsonObject doc)
        {
            doc["id"] = next;
            doc["created"] = DateTime.Now;
            Rows[next++] = doc;
            return doc;
        }

        /// <summary>
        /// Replaces a stored document, keeping its id and creation time.
        /// </summary>
        public JsonObject Replace(int id, JsonObject doc)
        {
            var old = Get(id);
            doc["id"] = id;
            doc["created"] = old["created"]?.DeepClone();
            Rows[id] = doc;
            return doc;
        }
    }
}
