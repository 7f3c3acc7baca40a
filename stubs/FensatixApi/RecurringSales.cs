using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// Recurring sales beyond being stored: which schedules are still running, and a new sale
    /// raised from a schedule's sale, which counts towards every running schedule of that sale.
    /// </summary>
    public static class RecurringSales
    {
        /// <summary>
        /// Active, and short of its total number of sales unless that is -1 (no limit).
        /// </summary>
        private static bool Running(JsonObject schedule) => Json.Bool(schedule, "isActive")
            && (Json.Int(schedule, "totalNumber") < 0 || Json.Int(schedule, "currentNumber") < Json.Int(schedule, "totalNumber"));

        public static JsonArray Active() => Shape.List("recurringsale", Db.T("recurringsale").All.Where(Running));

        /// <summary>
        /// Saves a copy of the sale sent as a new pending, unpaid sale dated now, due as long after
        /// as the original was, with the stock it takes. A schedule whose sale has the sent id
        /// counts one more sale and stops when it reaches its total.
        /// </summary>
        public static JsonObject Raise(JsonObject template, HttpRequest request)
        {
            var now = DateTime.Now;
            var term = Json.Date(template, "dueDate") - Json.Date(template, "transactionDate");
            var sale = template.DeepClone().AsObject();
            sale.Remove("id");
            sale["transactionDate"] = now;
            sale["dueDate"] = term > TimeSpan.Zero ? now + term : now;
            sale["status"] = 0;
            sale["amountPaid"] = 0;
            var doc = Documents.Create(Kinds.Of("sale"), sale, request);

            var from = Json.Int(template, "id");
            foreach (var schedule in Db.T("recurringsale").All.Where(s => from > 0 && Json.Int(s, "sale.id") == from && Running(s)))
            {
                schedule["currentNumber"] = Json.Int(schedule, "currentNumber") + 1;
                if (!Running(schedule))
                    schedule["isActive"] = false;
            }
            return Shape.Out("sale", doc);
        }
    }
}
