using System.Diagnostics;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using MelveRo.NonUI_Classes;
using Xunit;

namespace MelveRo.Tests.Windows
{
    /// <summary>A printout on the CUPS PDF printer that .ci/run sets up, read back with pdftotext.</summary>
    [Collection("Windows")]
    public class PrintTests
    {
        [Fact]
        public void APrintedSaleSlipCarriesItsItemLines()
        {
            var user = new ApplicationUser("Ann", "ann@example.com", "Bello", 0) { ID = 9201 };
            var store = new BusinessLocation("Main Store", user, 0, 9201) { ID = 9201 };
            ActivitySession.SetCurrentSession(new ActivitySession(user, store));
            ApplicationUserApiRepository.AllById[user.ID] = user;
            var name = $"Amoxil{DateTime.Now:HHmmss}";
            var item = new Fensatix.Core.Inventory(new Product(name, 0, "Drugs") { ID = 9201 }, 0, store, null) { ID = 9201, QuantityOnHand = 5, UnitCost = 10, UnitPrice = 15 };
            var sale = new Sale(new Fensatix.Core.Client("Bola", user.ID) { ID = 9201 }, user.ID, store) { ID = 9201 };
            sale.CartItems.Add(new CartItem(item, 2));

            var since = DateTime.Now.AddSeconds(-1);
            new InventoryTransactionPrintHelper(sale).Print(1);

            Assert.Contains(name, PrintedSince(since, name));
        }

        /// <summary>
        /// The text of the PDFs printed since the time, once one holds the expected text or thirty
        /// seconds have passed: CUPS writes a job's PDF a moment after the print returns.
        /// </summary>
        internal static string PrintedSince(DateTime since, string expected)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            string text = "";
            for (var until = DateTime.Now.AddSeconds(30); !text.Contains(expected) && DateTime.Now < until; Thread.Sleep(250))
            {
                var printed = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Where(f => File.GetLastWriteTime(f) >= since) : [];
                text = string.Concat(printed.Select(ReadText));
            }
            return text;
        }

        private static string ReadText(string pdf)
        {
            using var process = Process.Start(new ProcessStartInfo("pdftotext", $"\"{pdf}\" -") { UseShellExecute = false, RedirectStandardOutput = true })!;
            var text = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return text;
        }
    }
}
