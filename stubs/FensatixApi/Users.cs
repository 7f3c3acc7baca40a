using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace FensatixApi
{
    /// <summary>
    /// Logging in and looking after staff accounts. Passcodes arrive in plain text and only
    /// their hashes are kept.
    /// </summary>
    public static class Users
    {
        private static readonly string[] roles = ["Super", "Admin", "Sales", "Cashier", "Inventory", "Operations"];

        private static Table Table => Db.T("applicationuser");

        private static string FullName(JsonObject user) => $"{Json.Str(user, "firstName")} {Json.Str(user, "otherNames")}".Trim();

        private static bool HasRole(JsonObject user, string role) =>
            user["role"] is JsonArray a && a.Any(r => Json.Str(r, "") == role);

        public static JsonObject Get(int id) => Shape.Out("applicationuser", Table.Get(id));

        /// <summary>
        /// Finds the user by name (or full name, or e-mail), ignoring case, and checks the
        /// passcode against its hash. A refused login answers 401; the location asked for must
        /// be one of the user's (any for "Super"); 0 means the user's first location.
        /// </summary>
        public static IResult Login(JsonObject body, HttpContext ctx)
        {
            var name = Json.Str(body, "username").Trim();
            bool Named(JsonObject u) => new[] { Json.Str(u, "name").Trim(), FullName(u), Json.Str(u, "email") }
                .Any(n => n.Length > 0 && n.Equals(name, StringComparison.OrdinalIgnoreCase));
            var user = Table.All.FirstOrDefault(Named);
            if (user is null || Json.Bool(user, "isInactive") || !Db.HashMatches(Json.Int(user, "id"), Json.Str(body, "password")))
                return Results.Json(new JsonObject
                {
                    ["isAuthenticated"] = false, ["user"] = null, ["token"] = "", ["role"] = new JsonArray(),
                    ["message"] = "Invalid user name or passcode", ["businessLocationID"] = 0
                }, statusCode: 401);

            var userId = Json.Int(user, "id");
            var own = Json.Ints(user, "locationIDs").ToList();
            var locationId = Query.Int(ctx.Request, "locationId") ?? 0;
            if (locationId > 0 && Db.T("businesslocation").Find(locationId) is null)
                throw new ApiException(404, $"No location with id {locationId}");
            if (locationId > 0 && !own.Contains(locationId) && !HasRole(user, "Super"))
                throw new ApiException(403, "The user may not work at this location");
            if (locationId <= 0)
                locationId = own.Count > 0 ? own[0] : Db.T("businesslocation").All.Select(l => Json.Int(l, "id")).FirstOrDefault();

            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
            Db.Logins[token] = (userId, locationId);
            Db.LastLogin = (userId, locationId);
            ctx.Response.Cookies.Append("fx_token", token, new CookieOptions { HttpOnly = true, Path = "/" });
            var shaped = Shape.Out("applicationuser", user);
            return Results.Json(new JsonObject
            {
                ["isAuthenticated"] = true, ["user"] = shaped, ["token"] = token, ["role"] = shaped["role"]!.DeepClone(),
                ["message"] = "", ["businessLocationID"] = locationId
            });
        }

        private static void CheckName(JsonObject user, int id)
        {
            var name = Json.Str(user, "name");
            if (string.IsNullOrWhiteSpace(name))
                throw new ApiException(400, "Invalid name!");
            if (Table.All.Any(u => Json.Int(u, "id") != id && Json.Str(u, "name").Equals(name, StringComparison.OrdinalIgnoreCase)))
                throw new ApiException(409, "A user with the same name exists!");
        }

        /// <summary>
        /// The profile as sent; name from the sent name, else first and other names. Roles and
        /// locations are not taken from it, the client never fills them there.
        /// </summary>
        private static JsonObject Profile(JsonObject body)
        {
            var user = (body["applicationUser"] as JsonObject ?? throw new ApiException(400, "applicationUser is required")).DeepClone().AsObject();
            if (string.IsNullOrWhiteSpace(Json.Str(user, "name")))
                user["name"] = FullName(user);
            user.Remove("role");
            user.Remove("locationIDs");
            return user;
        }

        public static JsonObject Create(JsonObject body)
        {
            var user = Profile(body);
            CheckName(user, 0);
            var passcode = Json.Str(body, "passcode");
            if (string.IsNullOrEmpty(passcode))
                throw new ApiException(400, "A passcode is required");
            user["role"] = new JsonArray();
            user["locationIDs"] = Json.Array(Json.Ints(body, "locationIds"));
            References.Check("applicationuser", user);
            Table.Insert(user);
            Db.Passcodes[Json.Int(user, "id")] = Db.Hash(passcode);
            return new JsonObject
            {
                ["applicationUser"] = Shape.Out("applicationuser", user),
                ["passcode"] = null,
                ["locationIds"] = user["locationIDs"]!.DeepClone()
            };
        }

        /// <summary>
        /// Changes the profile and the user's locations; roles and passcode stay as they were.
        /// </summary>
        public static void Update(int id, JsonObject body)
        {
            var old = Table.Get(id);
            var user = Profile(body);
            CheckName(user, id);
            user["role"] = old["role"]?.DeepClone();
            user["locationIDs"] = body["locationIds"] is JsonArray ? Json.Array(Json.Ints(body, "locationIds")) : old["locationIDs"]?.DeepClone();
            user["id"] = id;
            References.Check("applicationuser", user);
            Table.Replace(id, user);
        }

        public static void Delete(int id)
        {
            Table.Get(id);
            References.CheckUnused("applicationuser", id);
            Table.Rows.Remove(id);
            Db.Passcodes.Remove(id);
            foreach (var token in Db.Logins.Where(l => l.Value.UserId == id).Select(l => l.Key).ToList())
                Db.Logins.Remove(token);
            if (Db.LastLogin?.UserId == id)
                Db.LastLogin = null;
        }

        public static void SetInactive(JsonObject body, bool inactive) => Table.Get(Json.Int(body, "id"))["isInactive"] = inactive;

        public static void ChangePasscode(JsonObject body)
        {
            var id = Json.Int(body, "applicationUser.id");
            Table.Get(id);
            if (!Db.HashMatches(id, Json.Str(body, "oldPasscode")))
                throw new ApiException(403, "Old passcode is incorrect");
            var passcode = Json.Str(body, "newPasscode");
            if (string.IsNullOrEmpty(passcode))
                throw new ApiException(400, "The new passcode is empty");
            Db.Passcodes[id] = Db.Hash(passcode);
        }

        /// <summary>
        /// Gives the user a new random passcode, shaped like the project's own (consonant,
        /// capital consonant, symbol, digit, symbol, capital vowel, symbol, digit), and answers
        /// it as bare text for the client to show.
        /// </summary>
        public static IResult ResetPasscode(JsonObject body)
        {
            var id = Json.Int(body, "id");
            Table.Get(id);
            const string symbols = "!@#$%^&*()_-=+", digits = "1234567890";
            var code = string.Concat(new[] { "bcdfghjklmnpqrstvwxyz", "BCDFGHJKLMNPQRSTVWXYZ", symbols, digits, symbols, "AEIOU", symbols, digits }
                .Select(set => set[RandomNumberGenerator.GetInt32(set.Length)]));
            Db.Passcodes[id] = Db.Hash(code);
            return Results.Text(code, "text/plain");
        }

        /// <summary>
        /// Replaces the user's roles. The admin route is the one for sets holding "Admin", and
        /// only a "Super" user may use it.
        /// </summary>
        public static void ChangeRoles(JsonObject body, bool admin, HttpContext ctx)
        {
            var user = Table.Get(Json.Int(body, "applicationUser.id"));
            var wanted = (body["roles"] as JsonArray ?? []).Select(r => Json.Str(r, "")).ToList();
            if (wanted.FirstOrDefault(r => !roles.Contains(r)) is { } unknown)
                throw new ApiException(400, $"Unknown role {unknown}");
            if (wanted.Contains("Admin") != admin)
                throw new ApiException(400, admin ? "This route is for role sets with Admin" : "Use the admin route to give Admin");
            if (admin && !(Db.Caller(ctx) is { } caller && Table.Find(caller.UserId) is { } by && HasRole(by, "Super")))
                throw new ApiException(403, "Only a Super user may give the Admin role");
            user["role"] = Json.Array(wanted.Distinct());
        }
    }
}
