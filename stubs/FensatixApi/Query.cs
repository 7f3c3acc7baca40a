using System.Globalization;

namespace FensatixApi
{
    /// <summary>
    /// Reads the query string the client builds. Its dates and decimals are written in the
    /// client's culture and not escaped, so they are read in that culture first (setting
    /// "ClientCulture", default the server's own), then invariant, then as ISO 8601.
    /// </summary>
    public static class Query
    {
        public static CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;

        public static DateTime? Date(HttpRequest request, string key)
        {
            var s = request.Query[key].ToString();
            if (string.IsNullOrWhiteSpace(s))
                return null;
            foreach (var culture in new[] { Culture, CultureInfo.InvariantCulture })
                if (DateTime.TryParse(s, culture, DateTimeStyles.AllowWhiteSpaces, out var d))
                    return d;
            if (DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var o))
                return o.LocalDateTime;
            throw new ApiException(400, $"Cannot read the date {key}");
        }

        public static int? Int(HttpRequest request, string key) =>
            int.TryParse(request.Query[key].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : null;

        /// <summary>
        /// Either '.' or ',' may be the decimal separator; no thousands separator is written.
        /// </summary>
        public static decimal? Dec(HttpRequest request, string key) =>
            decimal.TryParse(request.Query[key].ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : null;

        /// <summary>
        /// Whole days, both ends included: the client passes pickers' values with their time of day.
        /// </summary>
        public static bool InRange(DateTime at, DateTime? from, DateTime? to) =>
            (from is null || at >= from.Value.Date) && (to is null || at < to.Value.Date.AddDays(1));

        /// <summary>
        /// Page pageNumber (from 1) of pageSize items; all of them when no page size is asked.
        /// </summary>
        public static IEnumerable<T> Page<T>(IEnumerable<T> items, HttpRequest request)
        {
            var size = Int(request, "pageSize");
            if (size is null)
                return items;
            if (size <= 0)
                throw new ApiException(400, "pageSize must be above zero");
            var number = Math.Max(1, Int(request, "pageNumber") ?? 1);
            return items.Skip((number - 1) * size.Value).Take(size.Value);
        }
    }
}
