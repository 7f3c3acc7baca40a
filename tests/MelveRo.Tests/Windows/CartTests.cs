using System;
using System.Linq;
using System.Windows.Forms;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using MelveRo.Controls;
using Xunit;

namespace MelveRo.Tests.Windows
{
    /// <summary>WinForms tests share the client's static caches and the UI thread's message loop, so they run alone.</summary>
    [CollectionDefinition("Windows", DisableParallelization = true)]
    public class WindowsCollection { }

    [Collection("Windows")]
    public class CartTests
    {
        [Fact]
        public void IssueCartAddsChangesRefusesAndRemovesALine()
        {
            var user = new ApplicationUser("Ann", "ann@example.com", "Bello", 0) { ID = 9001 };
            var store = new BusinessLocation("Main Store", user, 0, 9001) { ID = 9001 };
            var ward = new BusinessLocation("Ward", user, 0, 9002) { ID = 9002 };
            ActivitySession.SetCurrentSession(new ActivitySession(user, store));
            var item = new Inventory(new Product("Paracetamol", 0, "Drugs") { ID = 9001 }, 0, store, null)
            {
                ID = 9001, QuantityOnHand = 5, UnitCost = 10, UnitPrice = 15, ExpiryDate = DateTime.Today.AddYears(1)
            };
            InventoryApiRepository.All.Add(item);
            InventoryCache.MarkDirty();
            try
            {
                using var form = new Form { Width = 1200, Height = 700 };
                var cart = new SivControl(new SIV(ward, user.ID, store)) { Dock = DockStyle.Fill };
                form.Controls.Add(cart);
                form.Show();
                cart.LoadFreshData().GetAwaiter().GetResult();
                Application.DoEvents();

                var entry = (NumericUpDown)cart.Controls.Find("QuantityNumericUpDown", true).Single();
                var lines = cart.Controls.Find("Panel1", true).Single();
                var total = cart.Controls.Find("SubmitButton", true).Single();
                var count = cart.Controls.Find("ItemsCountButton", true).Single();
                var tile = cart.Controls.Find("ItemsFlowLayoutPanel", true).Single().Controls.OfType<SmallItemView>().Single(t => t.Item == item);

                // Two units in: one line, two off on-hand, valued at cost.
                entry.Value = 2;
                tile.PerformClick();
                var row = lines.Controls.OfType<CartItemView>().Single();
                Assert.Equal((3m, "1", "20.00"), (item.QuantityOnHand, count.Text, total.Text));
                Assert.Equal(1m, entry.Value);

                // The line raised to three takes one more off on-hand.
                ((NumericUpDown)row.Controls.Find("QuantityNumericUpDown", false).Single()).Value = 3;
                Assert.Equal((3m, 2m, "30.00"), (row.CartItem.Quantity, item.QuantityOnHand, total.Text));

                // Five more than the two left on hand is refused with a message, and nothing changes.
                entry.Value = 5;
                var caption = ClickAndCloseMessageBox(tile);
                Assert.Equal("Galrirex Says:", caption);
                Assert.Equal((1, 3m, 2m), (lines.Controls.Count, row.CartItem.Quantity, item.QuantityOnHand));

                // The row's remove button drops the line and gives its three back.
                ((Button)row.Controls.Find("Button1", false).Single()).PerformClick();
                Assert.Equal((0, 5m, "0"), (lines.Controls.Count, item.QuantityOnHand, count.Text));
            }
            finally
            {
                InventoryApiRepository.All.Remove(item);
                InventoryCache.MarkDirty();
            }
        }

        /// <summary>Clicks the button and closes the message box that the click opens, returning its caption (null if none opened).</summary>
        private static string? ClickAndCloseMessageBox(Button button)
        {
            string? caption = null;
            using var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (_, _) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box is null) return;
                caption = box.Text;
                box.Close();
            };
            timer.Start();
            button.PerformClick();
            timer.Stop();
            return caption;
        }
    }
}
