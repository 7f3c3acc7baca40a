using System;
using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Transactions;

namespace MelveRo.NonUI_Classes
{
    /// <summary>
    /// What runs between a successful sign-in and the main window. The repositories keep static
    /// caches whose mappers index each other's AllById lists, so the order below is the order they
    /// need: users, locations, copayers, then the session, then everything Startup.CacheDataAsync
    /// loads.
    /// </summary>
    public static class StartupSequence
    {
        /// <summary>
        /// Fills the caches and the settings and opens the till session at the location the login
        /// resolved. Returns the session's failure when the server gives no session; exceptions
        /// from the repositories reach the caller.
        /// </summary>
        public static async Task<FensatixResponse> RunAsync(LoginResponse login, IProgress<string> progress)
        {
            var http = ApiClientProvider.HttpClient;

            // Locations look their administrators up in the user cache, and clients their copayers
            // in the copayer cache; Startup.CacheDataAsync loads neither.
            progress.Report("caching data: users...");
            await new ApplicationUserApiRepository(http).RefreshAsync();
            await new BusinessLocationApiRepository(http).RefreshAsync();
            await new CopayerApiRepository(http).RefreshAsync();

            progress.Report("loading settings...");
            await new FensatixSettingsApiRepository(http).RetrieveAsync(FensatixSettings.Default);
            // RetrieveAsync leaves the company name alone; LoadCompanyInfo copies all the company
            // details into FensatixSettings.Default itself (its return value is always null).
            await new CompanyInfoApiRepository(http).LoadCompanyInfo();

            progress.Report("opening the till session...");
            var user = ApplicationUserApiRepository.AllById[login.User.ID];
            var location = BusinessLocationApiRepository.AllById[login.BusinessLocationID];
            var response = await new ActivitySessionApiRepository(http).InitializeAsync(user, location);
            if (!response.Status)
                return response;

            // The repositories write their local SQLite copies into these folders (item groups,
            // services, expenses and suppliers into the first, products into the second) and
            // never create them.
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            Directory.CreateDirectory(Path.Combine(appData, "Galrirex Worxpace"));
            Directory.CreateDirectory(Path.Combine(appData, "Galrirex Dranerel"));

            await Startup.CacheDataAsync(progress);
            return FensatixResponse.Success;
        }

        /// <summary>
        /// Must run on the window thread and outside any async method: under .NET Framework a
        /// principal set inside an async method is undone when the method returns, and the
        /// recurring transactions timer is a window timer that ticks on the thread that creates it.
        /// </summary>
        public static void Finish(LoginResponse login)
        {
            // The code asks the thread's principal for the "Super" and "Admin" roles.
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(login.User.Name), login.Role);

            RecurringTransactionsHelper.Register();
        }
    }
}
