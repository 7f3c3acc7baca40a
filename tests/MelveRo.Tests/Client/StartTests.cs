/*
 * Covers the client's start-up against the server: login with the user name matched regardless of
 * case, the till session that Till opens, the steps that Startup.CacheDataAsync reports and the
 * caches it fills, and the local SQLite copy of the expense accounts. Every test first awaits
 * Till.SessionAsync, so the server is running and the shared caches are filled before the test's
 * own calls.
 */
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.Core;
using Microsoft.Data.Sqlite;
using Xunit;

namespace MelveRo.Tests.ClientApi
{
    /// <summary>
    /// The start of the program against the server: log in, open the till session, cache the data.
    /// </summary>
    [Collection("Server")]
    public class StartTests
    {
        /// <summary>
        /// "admin" is accepted like "Admin", while a wrong passcode or an unknown user is refused.
        /// </summary>
        [Theory]
        [InlineData("Admin", "1234", true)]
        [InlineData("admin", "1234", true)]
        [InlineData("Admin", "4321", false)]
        [InlineData("Nobody", "1234", false)]
        public async Task LoginIsAcceptedOnlyWithTheRightPasscode(string user, string passcode, bool accepted)
        {
            await Till.SessionAsync();

            var login = await new ApplicationUserApiRepository(Till.Http).LoginAsync(user, passcode);

            // A refused login may come back null or unauthenticated; the property pattern treats
            // both as refused.
            Assert.Equal(accepted, login is { IsAuthenticated: true });
            // The returned name is the stored "Admin" even when the user typed "admin", and the
            // login location is Main Store.
            if (accepted)
                Assert.Equal(("Admin", BusinessLocationApiRepository.All.Single(l => l.Name == "Main Store").ID),
                    (login!.User.Name, login.BusinessLocationID));
        }

        [Fact]
        public async Task TheTillSessionIsOpenedForTheUserAtTheLoginLocation()
        {
            var session = await Till.SessionAsync();

            // A positive ID means that the server assigned one when the session was opened.
            Assert.True(session.ID > 0);
            Assert.Equal(("Admin", "Main Store"), (((ApplicationUser)session.HostUser).Name, session.Location.Name));
            // The server must list the session among its open ones, with the same host user.
            var stored = (await new ActivitySessionApiRepository(Till.Http).GetOpenSessionsAsync()).Single(s => s.ID == session.ID);
            Assert.Equal(session.HostUser.ID, stored.HostUser.ID);
        }

        [Fact]
        public async Task CacheDataReportsEachStepAndFillsTheCaches()
        {
            await Till.SessionAsync();
            // Steps keeps each report at the moment Report is called, so the order can be checked
            // as soon as the await returns.
            var steps = new Steps();

            await Startup.CacheDataAsync(steps);

            // Each report reads "caching data: <step>." or similar; stripping the prefix and the
            // trailing dots leaves the step names, which must come in this order.
            Assert.Equal(["clients", "products", "inventory", "other items"], steps.Select(s => s.Replace("caching data: ", "").TrimEnd('.')));
            Assert.Equal("Walk-in Customer", ClientApiRepository.Default.Name);
            Assert.Contains("Ungrouped", ItemGroupApiRepository.All.Select(g => g.Name));
            Assert.Contains("General Supplier", SupplierApiRepository.All.Select(s => s.Name));
            Assert.Contains("Write-offs", ExpenseApiRepository.All.Select(e => e.Name));
            // Cash and Bank must be among the account names; other accounts are allowed.
            Assert.Subset(new HashSet<string> { "Cash", "Bank" }, CashAccountApiRepository.All.Select(a => a.Name).ToHashSet());
            // Each inventory row shares its Product instance with the product cache rather than
            // holding a copy of its own.
            Assert.All(InventoryApiRepository.All, i => Assert.Same(ProductApiRepository.AllById[i.Product.ID], i.Product));
        }

        [Fact]
        public async Task TheLocalExpenseCopyTakesBlankAccountNumbersAndOutlivesAFailedSave()
        {
            await Till.SessionAsync();
            // Both expenses have no account number, yet both save, even though the column is
            // unique.
            var (rent, rates) = (new Expense(Till.Unique("Rent"), 1) { ID = 9001 }, new Expense(Till.Unique("Rates"), 1) { ID = 9002 });
            await ExpenseApiRepository.SaveAllLocalAsync([rent, rates]);

            // The account number column is UNIQUE, so the second "200" fails the save.
            await Assert.ThrowsAsync<SqliteException>(() => ExpenseApiRepository.SaveAllLocalAsync(
                [new Expense("Fuel", 1) { ID = 9003, AccountNumber = "200" }, new Expense("Water", 1) { ID = 9004, AccountNumber = "200" }]));

            // The test opens the client's local database file directly, by the same folder name
            // that Till creates.
            using var connection = new SqliteConnection("Data Source=" + Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Galrirex Worxpace", "fensatix_local.db"));
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = "select expname from expenseitems order by id";
            using var reader = command.ExecuteReader();
            var names = new List<string>();
            while (reader.Read())
                names.Add(reader.GetString(0));
            // After the failed save the table holds exactly the first save's two names, so the
            // failed batch left neither Fuel nor Water behind.
            Assert.Equal([rent.Name, rates.Name], names);
        }

        /// <summary>
        /// Keeps each progress text at once, where Progress would post it for later.
        /// </summary>
        private sealed class Steps : List<string>, IProgress<string>
        {
            /// <summary>
            /// Adds the value at once; Progress&lt;T&gt; would post it to the captured context, and
            /// it might arrive after the await had returned.
            /// </summary>
            public void Report(string value) => Add(value);
        }
    }
}
