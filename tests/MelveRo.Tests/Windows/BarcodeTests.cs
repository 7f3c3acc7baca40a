/*
 * Prints a stock issue voucher through a PrintController that draws into a bitmap instead of a
 * printer. It then decodes the Code 128 barcode with ZXing and expects a reference made from the
 * installation ID, the voucher kind and the voucher ID.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using MelveRo.NonUI_Classes;
using Xunit;
using ZXing;

namespace MelveRo.Tests.Windows
{
    [Collection("Windows")]
    public class BarcodeTests
    {
        [Fact]
        public void VoucherBarcodeDecodesToItsReference()
        {
            var user = new ApplicationUser("Ann", "ann@example.com", "Bello", 0) { ID = 9001 };
            var store = new BusinessLocation("Main Store", user, 0, 9001) { ID = 9001 };
            // The current session, the user cache entry and the installation setting are static,
            // so they stay set for any later test in the process.
            ActivitySession.SetCurrentSession(new ActivitySession(user, store));
            ApplicationUserApiRepository.AllById[user.ID] = user;
            FensatixSettings.Default.InstallationID = "T7";
            var voucher = new SIV(store, user.ID, store) { ID = 42 };

            var helper = new InventoryTransactionPrintHelper(voucher, true);
            using var page = new PageCapture();
            // Swapping in the capture controller makes Print draw into the bitmap, with no printer
            // needed.
            helper.PrintDocument1!.PrintController = page;
            helper.PrintDocument1.Print();

            // Only Code 128 is tried, and TryHarder makes ZXing search the page image more
            // thoroughly.
            var reader = new BarcodeReader { Options = { PossibleFormats = [BarcodeFormat.CODE_128], TryHarder = true } };
            // "T7" and 42 come from the setup above. A missing barcode gives null and fails the
            // comparison.
            Assert.Equal("FENSATIX-T7-SIV-42", reader.Decode(page.Image!)?.Text);
        }

        /// <summary>Renders the first printed page into a bitmap at four times the page's 1/100-inch units, as a printer's finer resolution would.</summary>
        private sealed class PageCapture : PrintController, IDisposable
        {
            private const int Scale = 4;
            private Graphics? graphics;

            public Bitmap? Image { get; private set; }

            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                // The bitmap is made only once, on the first page, at four times the page size in
                // pixels.
                Image ??= new Bitmap(e.PageBounds.Width * Scale, e.PageBounds.Height * Scale);
                graphics = Graphics.FromImage(Image);
                // The bitmap is cleared to white so the dark bars stand against a light
                // background.
                graphics.Clear(Color.White);
                // Nearest-neighbour interpolation keeps the scaled bar edges hard.
                graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                // Drawing stays in page units and lands four pixels per unit.
                graphics.ScaleTransform(Scale, Scale);
                return graphics;
            }

            public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
            {
                graphics?.Dispose();
                // Only the first page is kept.
                e.HasMorePages = false;
            }

            /// <summary>
            /// The bitmap lives until the test's `using` ends, after the decode has read it.
            /// </summary>
            public void Dispose() => Image?.Dispose();
        }
    }
}
