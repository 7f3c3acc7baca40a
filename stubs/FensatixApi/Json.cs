using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// Typed reads of the loosely stored documents. A path is dotted ("expenseAccount.id"); a
    /// missing member reads as zero, an empty string or DateTime.MinValue, never as an error.
    /// </summary>
    public static class Json
    {
        public static readonly JsonNodeOptions NodeOptions = new() { PropertyNameCaseInsensitive = true };

        public static JsonNode? At(JsonNode? node, string path)
        {
            if (path.Length == 0)
                return node;
            foreach (var part in path.Split('.'))
                node = node is JsonObject o ? o[part] : null;
            return node;
        }

        public static decimal Dec(JsonNode? node, string path) => Dec(At(node, path));

        public static decimal Dec(JsonNode? node)
        {
            if (node is not JsonValue v)
                return 0;
            return v.GetValueKind() switch
            {
                JsonValueKind.Number => decimal.Parse(v.ToJsonString(), NumberStyles.Float, CultureInfo.InvariantCulture),
                JsonValueKind.String => decimal.TryParse(Text(v), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0,
                _ => 0
            };
        }

        public static int Int(JsonNode? node, string path) => (int)Dec(At(node, path));

        public static string Str(JsonNode? node, string path)
        {
            var v = At(node, path);
            if (v is null)
                return "";
            return v.GetValueKind() == JsonValueKind.String ? Text(v) : v.ToJsonString();
        }

        /// <summary>
        /// The text of a JSON string, whether it was parsed or set here from a date or a string.
        /// </summary>
        private static string Text(JsonNode v) => JsonSerializer.Deserialize<string>(v.ToJsonString()) ?? "";

        public static bool Bool(JsonNode? node, string path) => At(node, path)?.GetValueKind() == JsonValueKind.True;

        /// <summary>
        /// Reads an ISO 8601 date as local time; a date written with an offset is converted to
        /// the server's local clock, one without is taken as local already.
        /// </summary>
        public static DateTime Date(JsonNode? node, string path)
        {
            var s = Str(node, path);
            return DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var d)
                ? d.LocalDateTime
                : DateTime.MinValue;
        }

        /// <summary>
        /// Writes a whole number without a fraction ("5", not "5.0") so that integer members of
        /// the client's types can read it.
        /// </summary>
        public static JsonNode Num(decimal d) => d == decimal.Truncate(d) ? JsonValue.Create((long)d) : JsonValue.Create(d);

        public static IEnumerable<JsonObject> Objects(JsonNode? node, string path) =>
            At(node, path) is JsonArray a ? a.OfType<JsonObject>() : [];

        public static IEnumerable<int> Ints(JsonNode? node, string path) =>
            At(node, path) is JsonArray a ? a.Select(x => (int)Dec(x)) : [];

        public static JsonArray Array<T>(IEnumerable<T> items) => new([.. items.Select(x => x is JsonNode n ? n : JsonValue.Create(x))]);
    }
}
