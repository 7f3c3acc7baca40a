// Stands in for the business's REST server, which is not to be had: the routes the client
// library (001_FensatixApiDataAccess) calls, with the work behind them done on data kept in
// memory and seeded with the least the client needs to start. Run it with
//   dotnet run --project stubs/FensatixApi --urls http://127.0.0.1:PORT
// and point the client at it with FENSATIX_API_URL=http://127.0.0.1:PORT/.
// Settings: SeedUser and SeedPasscode (the seeded user's name and passcode), ClientCulture (the
// culture the client writes dates and decimals in; default the server's own).
using System.Globalization;
using System.Text.Json.Nodes;
using FensatixApi;
using Microsoft.AspNetCore.Http.Features;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
if (builder.Configuration["ClientCulture"] is { Length: > 0 } culture)
    Query.Culture = CultureInfo.GetCultureInfo(culture);
Db.Seed(builder.Configuration["SeedUser"] ?? "Admin", builder.Configuration["SeedPasscode"] ?? "1234");
// ExitWithInput: stop when standard input closes, i.e. when the process that started it has gone.
if (builder.Configuration["ExitWithInput"] == "true")
    _ = Task.Run(() => { Console.In.ReadToEnd(); app.Lifetime.StopApplication(); });

// One request at a time, so the data needs no locks; a refusal becomes its status code with the
// reason as the HTTP reason phrase, which the client shows.
var gate = new SemaphoreSlim(1);
app.Use(async (ctx, next) =>
{
    await gate.WaitAsync();
    try
    {
        await next(ctx);
    }
    catch (ApiException e) when (!ctx.Response.HasStarted)
    {
        ctx.Response.StatusCode = e.Status;
        ctx.Features.Get<IHttpResponseFeature>()!.ReasonPhrase = new string([.. e.Message.Select(c => c is >= ' ' and <= '~' ? c : '?')]);
        await ctx.Response.WriteAsync(e.Message);
    }
    finally
    {
        gate.Release();
    }
});

var api = app.MapGroup("/api");

// Users and login
api.MapPost("/auth/login", (JsonObject body, HttpContext ctx) => Users.Login(body, ctx));
api.MapGet("/applicationuser", () => Shape.List("applicationuser", Db.T("applicationuser").All));
api.MapGet("/applicationuser/{id:int}", (int id) => Users.Get(id));
api.MapPost("/applicationuser", (JsonObject body) => Users.Create(body));
api.MapPut("/applicationuser/{id:int}", (int id, JsonObject body) => Users.Update(id, body));
api.MapDelete("/applicationuser/{id:int}", (int id) => Users.Delete(id));
api.MapPost("/applicationuser/activate", (JsonObject body) => Users.SetInactive(body, false));
api.MapPost("/applicationuser/inactivate", (JsonObject body) => Users.SetInactive(body, true));
api.MapPost("/applicationuser/changepasscode", (JsonObject body) => Users.ChangePasscode(body));
api.MapPost("/applicationuser/resetpasscode", (JsonObject body) => Users.ResetPasscode(body));
api.MapPost("/applicationuser/changeroles/admin", (JsonObject body, HttpContext ctx) => Users.ChangeRoles(body, true, ctx));
api.MapPost("/applicationuser/changeroles/other", (JsonObject body, HttpContext ctx) => Users.ChangeRoles(body, false, ctx));

// Till sessions and the cashier's queue
api.MapPost("/activitysession/initialize", (HttpContext ctx) => Sessions.Initialize(ctx));
api.MapPost("/activitysession/current", (HttpContext ctx) => Sessions.Current(ctx));
api.MapGet("/activitysession/{id:int}", (int id) => Sessions.Get(id));
api.MapPost("/activitysession/{id:int}/close", (int id) => Sessions.SetOpen(id, false));
api.MapPost("/activitysession/{id:int}/reopen", (int id) => Sessions.SetOpen(id, true));
api.MapGet("/activitysession/all", () => Sessions.List(null));
api.MapGet("/activitysession/open", () => Sessions.List(0));
api.MapGet("/activitysession/closed", () => Sessions.List(1));
api.MapGet("/activitysession/alltransactions/{id:int}", (int id, HttpRequest r) => Sessions.Transactions(id, false, r));
api.MapGet("/activitysession/pendingtransactions/{id:int}", (int id, HttpRequest r) => Sessions.Transactions(id, true, r));
api.MapGet("/activitysession/pendingsales", () => Sessions.Queue("sale"));
api.MapGet("/activitysession/pendingpurchases", () => Sessions.Queue("purchase"));
api.MapGet("/activitysession/pendingreturnsin", () => Sessions.Queue("returnsin"));
foreach (var (path, table) in new[] { ("purchases", "purchase"), ("sales", "sale"), ("returnsin", "returnsin"), ("receipts", "receipt"),
    ("supplierpayments", "supplierpayment"), ("customerpayments", "customerpayment"), ("expensepayments", "expensepayment"), ("cashtransfers", "cashtransfer") })
    api.MapGet($"/activitysession/{{id:int}}/{path}", (int id) => Sessions.OfSession(id, table));

// Settings and company details; the company details live in the settings document
string[] company = ["companyAffiliation", "companyName", "companyAddress", "companyPhone", "receiptFooter", "companyLogo"];
api.MapGet("/wrxsettings", () => Db.Settings.DeepClone());
api.MapPost("/wrxsettings", (JsonObject body) => { Db.Settings = body; });
api.MapGet("/companyInfo", () => new JsonObject(company.Select(f => KeyValuePair.Create(f, (JsonNode?)Json.Str(Db.Settings, f)))));
api.MapPost("/companyInfo/save", (JsonObject body) => { foreach (var f in company) Db.Settings[f] = Json.Str(body, f); });

// Master data
foreach (var table in new[] { "businesslocation", "itemgroup", "product", "inventory", "service", "drug", "drugproduct", "client", "supplier", "copayer", "expense", "cashaccount" })
{
    api.MapGet($"/{table}", () => Shape.List(table, Db.T(table).All));
    api.MapGet($"/{table}/{{id:int}}", (int id) => Shape.Out(table, Db.T(table).Get(id)));
    api.MapPost($"/{table}", (JsonObject body) => Shape.Out(table, Master.Create(table, body)));
    api.MapPut($"/{table}/{{id:int}}", (int id, JsonObject body) => Shape.Out(table, Master.Update(table, id, body)));
    api.MapDelete($"/{table}/{{id:int}}", (int id) => Master.Delete(table, id));
}
api.MapGet("/product/search", (string? query) => Catalog.Search(query));
api.MapGet("/itemgroup/default", () => Catalog.DefaultGroup());
api.MapGet("/client/default", () => Catalog.DefaultClient());
api.MapGet("/shelflocation/stringlist", () => Catalog.Shelves());
api.MapGet("/inventory/byproduct", (string? productName, HttpContext ctx) => Catalog.ByProduct(productName, ctx));
api.MapPost("/inventory/convert", (JsonObject body, HttpContext ctx) => Catalog.Convert(body, ctx));
api.MapGet("/inventory/history/{id:int}", (int id, HttpRequest r) => Reports.InventoryHistory(id, r));
api.MapGet("/inventory/consumptiondata", (HttpRequest r) => Reports.Consumption(r));

// Transaction documents
foreach (var kind in Kinds.All)
{
    var table = kind.Table;
    if (table == "sale")
        api.MapGet("/sale", (HttpRequest r) => Documents.SaleReport(r));
    else
        api.MapGet($"/{table}", (HttpRequest r) => Shape.List(table, Documents.InRange(kind, r)));
    api.MapGet($"/{table}/{{id:int}}", (int id) => Shape.Out(table, Db.T(table).Get(id)));
    api.MapPost($"/{table}", (JsonObject body, HttpRequest r) => Shape.Out(table, Documents.Create(kind, body, r)));
    api.MapPut($"/{table}/{{id:int}}", (int id, JsonObject body) => Shape.Out(table, Documents.Update(kind, id, body)));
    api.MapDelete($"/{table}/{{id:int}}", (int id, HttpContext ctx) => Documents.Delete(kind, id, ctx));
}
api.MapPost("/sale/markascredit", (JsonObject body, HttpRequest r) => Documents.MarkSaleAsCredit(body, r));
api.MapPost("/purchase/markascredit", (JsonObject body) => Documents.SetStatus("purchase", body, 1));
api.MapPost("/returnsin/approve", (JsonObject body) => Documents.SetStatus("returnsin", body, 1));

// Stock takes, discrepancy reports and recurring sales: stored as sent, no stock changes
foreach (var table in new[] { "stocktake", "stockdiscrepancyreport", "recurringsale" })
{
    api.MapGet($"/{table}", () => Shape.List(table, Db.T(table).All));
    api.MapGet($"/{table}/{{id:int}}", (int id) => Shape.Out(table, Db.T(table).Get(id)));
    api.MapPost($"/{table}", (JsonObject body) => Shape.Out(table, Master.Create(table, body)));
    api.MapPut($"/{table}/{{id:int}}", (int id, JsonObject body) => Shape.Out(table, Master.Update(table, id, body)));
    api.MapDelete($"/{table}/{{id:int}}", (int id) => Master.Delete(table, id));
}
// ... and what stock takes and recurring sales do beyond being stored
api.MapPost("/stocktake/{id:int}/additems", (int id, JsonArray body) => StockTaking.AddItems(id, body));
api.MapPost("/stocktake/{id:int}/updateinventory", (int id, HttpContext ctx) => StockTaking.UpdateInventory(id, ctx));
api.MapPost("/stocktake/resetinventory", (HttpContext ctx) => StockTaking.ResetInventory(ctx));
api.MapGet("/stocktake/{id:int}/discrepancyreport", (int id) => StockTaking.DiscrepancyReport(id));
api.MapGet("/recurringsale/active", () => RecurringSales.Active());
api.MapPost("/recurringsale/raise", (JsonObject body, HttpRequest r) => RecurringSales.Raise(body, r));

// The recycle bin, one resource per kind a delete keeps: /deletedsale, /deletedpurchase, ...
foreach (var kind in Kinds.All.Where(k => k.Binned))
{
    api.MapGet($"/deleted{kind.Table}", () => RecycleBin.List(kind));
    api.MapPost($"/deleted{kind.Table}/{{id:int}}/restore", (int id) => RecycleBin.Restore(kind, id));
    api.MapDelete($"/deleted{kind.Table}/{{id:int}}", (int id) => RecycleBin.Purge(kind, id));
}

// Co-payers' covered items and their clients' transactions; a cash account's movements
api.MapGet("/copayer/{id:int}/itemscovered", (int id) => Copayers.ItemsCovered(id));
api.MapPost("/copayer/{id:int}/itemscovered", (int id, JsonArray body) => Copayers.SetItemsCovered(id, body));
api.MapGet("/copayer/{id:int}/transactions", (int id, HttpRequest r) => Copayers.Transactions(id, r));
api.MapGet("/cashaccount/{id:int}/history", (int id, HttpRequest r) => CashBook.History(id, r));

// Reports
api.MapGet("/history/client", (int clientId, HttpRequest r) => Reports.PartyHistory("client", clientId, r));
api.MapGet("/history/supplier", (int supplierId, HttpRequest r) => Reports.PartyHistory("supplier", supplierId, r));
api.MapGet("/summary/refresh", () => Reports.Summary(null));
api.MapGet("/summary/refresh/{id:int}", (int id) => Reports.Summary(id));

app.Run();
