using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.Core;
using MelveRo.Tests.Support;

namespace MelveRo.Tests.ClientApi
{
    /// <summary>
    /// Starts the client against the stand-in server once, in the program's order: log in as the
    /// seeded user, cache users, locations and copayers, read the settings, open the till session,
    /// then Startup.CacheDataAsync. Also makes the stock the tests sell, buy and move.
    /// </summary>
    internal static class Till
    {
        public const string User = "Admin";
        public const string Passcode = "1234";

        private static readonly Lazy<Task<ActivitySession>> session = new(StartAsync);
        private static int counter;

        public static HttpClient Http => ApiClientProvider.HttpClient;

        /// <summary>
        /// The open till session, made current again (window tests put their own in its place).
        /// </summary>
        public static async Task<ActivitySession> SessionAsync()
        {
            var current = await session.Value;
            ActivitySession.SetCurrentSession(current);
            return current;
        }

        public static string Unique(string name) => $"{name} {DateTime.Now:HHmmssfff}{Interlocked.Increment(ref counter)}";

        private static async Task<ActivitySession> StartAsync()
        {
            _ = StandInServer.Instance;
            var login = await new ApplicationUserApiRepository(Http).LoginAsync(User, Passcode)
                ?? throw new InvalidOperationException("The seeded user could not log in");
            await new ApplicationUserApiRepository(Http).RefreshAsync();
            await new BusinessLocationApiRepository(Http).RefreshAsync();
            await new CopayerApiRepository(Http).RefreshAsync();
            await new FensatixSettingsApiRepository(Http).RetrieveAsync(FensatixSettings.Default);

            var user = ApplicationUserApiRepository.AllById[login.User.ID];
            var location = BusinessLocationApiRepository.AllById[login.BusinessLocationID];
            var opened = await new ActivitySessionApiRepository(Http).InitializeAsync(user, location);
            if (!opened.Status)
                throw new InvalidOperationException(opened.Response);

            // The repositories' local copies go into these folders, which nothing else creates.
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            Directory.CreateDirectory(Path.Combine(appData, "Galrirex Worxpace"));
            Directory.CreateDirectory(Path.Combine(appData, "Galrirex Dranerel"));
            await Startup.CacheDataAsync(new Progress<string>());
            return ActivitySession.CurrentSession;
        }

        /// <summary>
        /// A new product with one inventory row at the session's location holding the given
        /// quantity (cost 10, price 15, expiring in two years unless told), read back into the
        /// inventory cache.
        /// </summary>
        public static async Task<Fensatix.Core.Inventory> NewStockAsync(string name, decimal quantity, DateTime? expiry = null)
        {
            var current = await SessionAsync();
            var product = new Product(Unique(name), current.HostUser.ID, "Ungrouped");
            var saved = await new ProductApiRepository(Http).SaveAsync(product);
            if (!saved.Status)
                throw new InvalidOperationException("product not saved");
            var row = new Fensatix.Core.Inventory(product, current.HostUser.ID, current.Location, "Unshelved")
            {
                QuantityOnHand = quantity, UnitCost = 10, UnitPrice = 15, UnitOfSale = "Pieces",
                ExpiryDate = expiry ?? DateTime.Today.AddYears(2), ManufacturingDate = DateTime.Today
            };
            saved = await new InventoryApiRepository(Http).SaveAsync(row);
            if (!saved.Status)
                throw new InvalidOperationException("inventory not saved");
            await new InventoryApiRepository(Http).RefreshFromRemoteAsync();
            return InventoryApiRepository.AllById[row.ID]!;
        }

        /// <summary>
        /// What the server holds on hand for the row now.
        /// </summary>
        public static async Task<decimal> OnHandAsync(Fensatix.Core.Inventory row) =>
            (await new InventoryApiRepository(Http).RetrieveAsync(row.ID))!.QuantityOnHand;

        /// <summary>
        /// A new location run by the session's user, saved and read into the location cache.
        /// </summary>
        public static async Task<BusinessLocation> NewLocationAsync()
        {
            var current = await SessionAsync();
            var name = Unique("Ward");
            var saved = await new BusinessLocationApiRepository(Http).SaveAsync(
                new BusinessLocation(name, ApplicationUserApiRepository.AllById[current.HostUser.ID], current.HostUser.ID, 0) { ContainsInventory = true });
            if (!saved.Status)
                throw new InvalidOperationException("location not saved");
            await new BusinessLocationApiRepository(Http).RefreshAsync();
            return BusinessLocationApiRepository.All.Single(l => l.Name == name);
        }

        /// <summary>
        /// A new client, saved and read into the client cache.
        /// </summary>
        public static async Task<Fensatix.Core.Client> NewClientAsync()
        {
            var current = await SessionAsync();
            var client = new Fensatix.Core.Client(Unique("Client"), current.HostUser.ID, "Test") { CreditLimit = 100000 };
            var saved = await new ClientApiRepository(Http).SaveAsync(client);
            if (!saved.Status)
                throw new InvalidOperationException("client not saved");
            await new ClientApiRepository(Http).RefreshAsync();
            return ClientApiRepository.AllById[client.ID];
        }
    }
}
