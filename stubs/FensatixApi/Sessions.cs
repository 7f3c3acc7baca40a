using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// Till sessions, the cashier's queue and the lists of what happened in a session. A session
    /// is always answered flat: id, host user and location ids, times, device and status (0 open,
    /// 1 closed).
    /// </summary>
    public static class Sessions
    {
        private static Table Table => Db.T("activitysession");

        private static JsonObject? OpenFor(int userId, int locationId) => Table.All
            .Where(s => Json.Int(s, "hostUserId") == userId && Json.Int(s, "locationId") == locationId && Json.Int(s, "status") == 0)
            .OrderByDescending(s => Json.Date(s, "startTime")).FirstOrDefault();

        /// <summary>
        /// The open session of the user and location, or a new one.
        /// </summary>
        private static JsonObject Open(int userId, int locationId, HttpContext ctx) =>
            OpenFor(userId, locationId) ?? Table.Insert(new JsonObject
            {
                ["hostUserId"] = userId,
                ["locationId"] = locationId,
                ["startTime"] = DateTime.Now,
                ["endTime"] = DateTime.MinValue,
                ["hostDevice"] = ctx.Connection.RemoteIpAddress?.ToString() ?? "",
                ["status"] = 0,
            });

        /// <summary>
        /// The client sends no ids here: the session is the logged-in user's at the login's location.
        /// </summary>
        public static JsonObject Initialize(HttpContext ctx)
        {
            var (userId, locationId) = Db.Caller(ctx) ?? throw new ApiException(409, "No user has logged in");
            return Open(userId, locationId, ctx).DeepClone().AsObject();
        }

        public static JsonObject Current(HttpContext ctx)
        {
            var userId = Query.Int(ctx.Request, "userid") ?? 0;
            var locationId = Query.Int(ctx.Request, "locationid") ?? 0;
            Db.T("applicationuser").Get(userId);
            Db.T("businesslocation").Get(locationId);
            return Open(userId, locationId, ctx).DeepClone().AsObject();
        }

        public static JsonObject Get(int id) => Table.Get(id).DeepClone().AsObject();

        public static void SetOpen(int id, bool open)
        {
            var session = Table.Get(id);
            session["status"] = open ? 0 : 1;
            if (open || Json.Date(session, "endTime") == DateTime.MinValue)
                session["endTime"] = open ? DateTime.MinValue : DateTime.Now;
        }

        public static JsonArray List(int? status) => Json.Array(Table.All
            .Where(s => status is null || Json.Int(s, "status") == status)
            .OrderByDescending(s => Json.Date(s, "startTime")).Select(s => s.DeepClone()));

        /// <summary>
        /// Every transaction of the session, newest first, one page, in the members all
        /// transactions share; only the pending ones when asked.
        /// </summary>
        public static JsonArray Transactions(int id, bool pendingOnly, HttpRequest request)
        {
            Table.Get(id);
            var docs = Kinds.Documents().Where(x => Json.Int(x.Doc, "sessionId") == id && (!pendingOnly || Kinds.IsPending(x.Kind, x.Doc)))
                .OrderByDescending(x => Json.Date(x.Doc, "created"));
            return Json.Array(Query.Page(docs, request).Select(x => Shape.Minimal(x.Kind, x.Doc)));
        }

        /// <summary>
        /// The cashier's queue, from every session: sales and purchases still pending, and
        /// returns-in approved but not yet refunded.
        /// </summary>
        public static JsonArray Queue(string table) => Shape.List(table, Db.T(table).All
            .Where(d => table == "returnsin" ? Json.Int(d, "status") == 1 : Kinds.IsPending(Kinds.Of(table), d)));

        /// <summary>
        /// The documents of one kind in a session. Sales also take in those the session's
        /// cashier put on credit and the pending sales of the session's location, so a cashier
        /// can credit a sale raised in another session.
        /// </summary>
        public static JsonArray OfSession(int id, string table)
        {
            var session = Table.Get(id);
            return Shape.List(table, Db.T(table).All.Where(d => Json.Int(d, "sessionId") == id
                || (table == "sale" && (Json.Int(d, "_creditSessionId") == id
                    || (Kinds.IsPending(Kinds.Of("sale"), d) && Json.Int(d, "locationId") == Json.Int(session, "locationId"))))));
        }
    }
}
