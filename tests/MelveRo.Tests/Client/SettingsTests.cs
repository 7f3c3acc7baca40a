/*
 * Changes the business settings and the company details on the server, checks that a fresh read
 * returns the new values, and writes the originals back in finally blocks so later tests find them
 * unchanged. Both tests call Till.SessionAsync first so the logged-in session exists before any
 * repository uses Till.Http. The second test also checks that LoadCompanyInfo copies the saved
 * name and affiliation into FensatixSettings.Default.
 */
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using Xunit;

namespace MelveRo.Tests.ClientApi
{
    /// <summary>
    /// The business settings and the company details, saved and read back; both are put back as
    /// they were afterwards.
    /// </summary>
    [Collection("Server")]
    public class SettingsTests
    {
        [Fact]
        public async Task SettingsAreSavedAndReadBackIntoAnInstance()
        {
            await Till.SessionAsync();
            var repository = new FensatixSettingsApiRepository(Till.Http);
            var settings = await repository.RetrieveAsync();
            // The three values are kept before anything changes so the finally block can put them
            // back even when an assertion fails.
            var (window, footer, hotlist) = (settings.DefaultWindow, settings.ReceiptFooter, settings.ShowExpiryHotlist);
            try
            {
                (settings.DefaultWindow, settings.ReceiptFooter, settings.ShowExpiryHotlist) = (window + 2, "Come again", !hotlist);
                Assert.True((await repository.SaveAsync(settings)).Status);

                // Reads into a new instance, not the changed one, so the check can only pass if
                // the values came back from the server; a window of 5, for example, must read back
                // as 7.
                var read = await repository.RetrieveAsync(new FensatixSettings());

                Assert.Equal((window + 2, "Come again", !hotlist), (read.DefaultWindow, read.ReceiptFooter, read.ShowExpiryHotlist));
            }
            finally
            {
                (settings.DefaultWindow, settings.ReceiptFooter, settings.ShowExpiryHotlist) = (window, footer, hotlist);
                await repository.SaveAsync(settings);
            }
        }

        [Fact]
        public async Task CompanyDetailsAreSavedReadAndLoadedIntoTheDefaultSettings()
        {
            await Till.SessionAsync();
            var repository = new CompanyInfoApiRepository(Till.Http);
            // The original details are saved back and reloaded in finally, which also resets the
            // default settings that LoadCompanyInfo fills.
            var original = (await repository.GetCompanyInfo())!;
            try
            {
                Assert.True((await repository.SaveCompanyInfo(new CompanyInfo("Group", "Acme Pharmacy", "2 High Street", "0800 123", "See you", ""))).Status);

                var read = (await repository.GetCompanyInfo())!;
                // The assertions show that the first CompanyInfo argument becomes the affiliation
                // and the second the name, both copied into FensatixSettings.Default by this call.
                await repository.LoadCompanyInfo();

                Assert.Equal(("Acme Pharmacy", "2 High Street", "0800 123", "See you"), (read.CompanyName, read.CompanyAddress, read.CompanyPhone, read.ReceiptFooter));
                Assert.Equal(("Acme Pharmacy", "Group"), (FensatixSettings.Default.CompanyName, FensatixSettings.Default.CompanyAffiliation));
            }
            finally
            {
                await repository.SaveCompanyInfo(original);
                await repository.LoadCompanyInfo();
            }
        }
    }
}
