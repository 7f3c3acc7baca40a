using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.Core;
using MelveRo.Controls;
using MelveRo.NonUI_Classes;
using MelveRo.Pages;
using MelveRo.Tests.ClientApi;
using MelveRo.Tests.Support;
using Xunit;

namespace MelveRo.Tests.Windows
{
    /// <summary>
    /// The program's start as Program.Main runs it: the login dialog filled and clicked as a user
    /// would, the start sequence it runs, then the main window and every entry of its menu.
    /// </summary>
    [Collection("Windows")]
    public class StartTests : IDisposable
    {
        private readonly IPrincipal previousPrincipal = Thread.CurrentPrincipal;
        private readonly SynchronizationContext? previousContext;
        private readonly Watch watch = new();
        private readonly List<string> dialogs = [];
        private System.Windows.Forms.Timer? closer, boxCloser;
        /// <summary>Async void handlers of the menu click still running, which the closer does not wait for.</summary>
        private int clickRunning;
        /// <summary>Drives a dialog instead of closing it, one step a tick; true while it still handles the dialog.</summary>
        private Func<Form, bool>? answer;

        public StartTests()
        {
            // The server must be up before anything asks ApiClientProvider for its client.
            _ = StandInServer.Instance;
            previousContext = SynchronizationContext.Current;
            Application.ThreadException += Keep;
            // Each test installs the watch itself, since xunit puts its own context in place after
            // the constructor; Mono's controls would put a plain WinForms one in place of either.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public void Dispose()
        {
            closer?.Dispose();
            boxCloser?.Dispose();
            WindowsFormsSynchronizationContext.AutoInstall = true;
            Application.ThreadException -= Keep;
            SynchronizationContext.SetSynchronizationContext(previousContext);
            Thread.CurrentPrincipal = previousPrincipal;
        }

        [Fact]
        public void SignInRefusesAWrongPasscodeThenStartsTheTillWithTheSeededUser()
        {
            SynchronizationContext.SetSynchronizationContext(watch);
            // Stock on the server, so the product and inventory caches have something to fill.
            var row = Run(() => Till.NewStockAsync("Gauze", 3));
            var before = Caches();
            var sessionBefore = ActivitySession.CurrentSession;

            using var login = new LoginForm();
            login.Show();
            SignIn(login, Till.User, "4321");

            Assert.StartsWith("Sign-in refused", Find<Label>(login, "StatusLabel").Text);
            Assert.Equal((true, DialogResult.None, "", true), (login.Visible, login.DialogResult, Find<TextBox>(login, "PasscodeTextBox").Text, Find<Button>(login, "SignInButton").Enabled));

            SignIn(login, Till.User, Till.Passcode);
            Assert.Empty(watch.Errors);
            Assert.Equal(DialogResult.OK, login.DialogResult);
            StartupSequence.Finish(login.Login!);

            // The session is a new one, of the cached user at the cached login location, and open on the server.
            var session = ActivitySession.CurrentSession;
            Assert.NotSame(sessionBefore, session);
            var user = ApplicationUserApiRepository.AllById[login.Login!.User.ID];
            Assert.Same(user, session.HostUser);
            Assert.Same(BusinessLocationApiRepository.AllById[login.Login.BusinessLocationID], session.Location);
            Assert.Equal(("Admin", "Main Store"), (user.Name, session.Location.Name));
            Assert.Contains(Run(() => new ActivitySessionApiRepository(Till.Http).GetOpenSessionsAsync()), s => s.ID == session.ID);

            // Every cache is filled again from the server, the stock with the cached product.
            Assert.All(before.Zip(Caches(), (old, now) => (old, now)), cache =>
            {
                Assert.NotEmpty(cache.now);
                Assert.DoesNotContain(cache.now, x => cache.old.Any(o => ReferenceEquals(o, x)));
            });
            Assert.Same(ProductApiRepository.AllById[row.Product.ID], InventoryApiRepository.AllById[row.ID]!.Product);

            // The principal is the user, with the user's roles.
            Assert.Equal("Admin", Thread.CurrentPrincipal.Identity.Name);
            Assert.NotEmpty(user.Roles);
            Assert.All(user.Roles, role => Assert.True(Thread.CurrentPrincipal.IsInRole(role), role));
        }

        [Fact]
        public void MainWindowOpensEveryPageOfItsMenu()
        {
            // As on a working day, the till's queue holds a sale and a purchase side by side, and
            // the recycle bin a deleted one of each.
            var (session, row) = (Run(Till.SessionAsync), Run(() => Till.NewStockAsync("Chalk", 10)));
            var added = Enumerable.Range(0, 4).Select(i =>
            {
                InventoryTransaction transaction = i % 2 == 0
                    ? new Sale(ClientApiRepository.Default, session.HostUser.ID, session.Location)
                    : new Purchase(SupplierApiRepository.All.Single(s => s.Name == "General Supplier"), session.HostUser.ID, session.Location);
                transaction.CartItems.Add(new CartItem(row, 1));
                Assert.True(Run(() => session.AddTransactionAsync(transaction)).Status);
                return transaction;
            }).ToList();
            Assert.True(Run(() => new SaleApiRepository(Till.Http).DeleteAsync(added[2].ID)).Status);
            Assert.True(Run(() => new PurchaseApiRepository(Till.Http).DeleteAsync(added[3].ID)).Status);

            using var main = Start();
            var menu = main.MainMenuStrip;
            var content = Find<Panel>(main, "ContentPanel");
            var items = new (string Item, Type Page)[]
            {
                ("TillMenuItem", typeof(PaymentPage)), ("SalesMenuItem", typeof(BillingPage)),
                ("StoreMenuItem", typeof(StoreTransactionsPage)), ("StockTakingMenuItem", typeof(StockTakingPage)),
                ("AccountsMenuItem", typeof(AccountingPage)), ("CopayersMenuItem", typeof(CopayersPage)),
                ("SettingsMenuItem", typeof(SettingsPage)), ("RecycleBinMenuItem", typeof(RecycleBinPage)),
            }.Select(x => ((ToolStripMenuItem)menu.Items[x.Item], x.Page))
             .Concat(((ToolStripMenuItem)menu.Items["TransactionsMenuItem"]).DropDownItems.OfType<ToolStripMenuItem>().Select(x => (x, typeof(TransactionsPage))));

            var kinds = new List<Type>();
            foreach (var (item, type) in items)
            {
                item.PerformClick();
                Pump();

                var page = (IFensatixPage)Assert.Single(content.Controls.Cast<Control>());
                ReadGrids(page);
                Assert.True(watch.Errors.Count + dialogs.Count == 0, $"{item.Text}: {string.Join("; ", watch.Errors.Cast<object>().Concat(dialogs))}");
                Assert.IsType(type, page);
                Assert.False(page.IsBusy, item.Text);
                if (page is TransactionsPage transactions)
                    kinds.Add(transactions.TransactionType);
            }

            // One transactions page of its own kind for each of the twelve entries.
            Assert.Equal(12, kinds.Distinct().Count());
        }

        [Fact]
        public void MainWindowOpensEveryDialogOfItsMenu()
        {
            _ = Run(() => Till.NewStockAsync("Lint", 2));
            var session = Run(Till.SessionAsync);
            var service = new Service(Till.Unique("Dressing"), session.HostUser.ID, session.Location, 40, "Visit", "Ungrouped") { ExpiryDate = DateTime.Today.AddYears(1) };
            Assert.True(Run(() => new ServiceApiRepository(Till.Http).SaveAsync(service)).Status);
            using var main = Start();
            answer = dialog =>
            {
                if (dialog.Text != "Edit Service: pick a service")
                    return false;
                dialogs.Add(dialog.Text);
                return Choose<Service>(dialog, s => s.ID == service.ID);
            };
            var menu = main.MainMenuStrip.Items;
            var entries = ((ToolStripMenuItem)menu["InventoryMenuItem"]).DropDownItems.Cast<ToolStripItem>().Append(menu["SuppliersMenuItem"]).Append(menu["UserRolesMenuItem"]);

            // Each entry is done once the closer has closed the dialogs it opened.
            foreach (var item in entries)
                Click(item);

            Assert.Empty(watch.Errors);
            Assert.Equal(new[]
            {
                "New Product", "New Service", "New Product Group", "Edit Service: pick a service", "Edit Service",
                "Edit Product Group: pick a group", "Edit Product Group", "Convert Stock: pick the item to convert", "Convert Stock",
                "Item History: pick an item", "Item History", "Print", "Suppliers", "User Roles: pick a user", "User Roles"
            }, dialogs);
        }

        [Fact]
        public void ANewProductsStockLineShowsAllItsFieldsAndIsSaved()
        {
            using var main = Start();
            var name = Till.Unique("Syrup");
            int step = 0;
            answer = dialog =>
            {
                if (dialog.Text != "New Product")
                    return false;
                var product = dialog.Controls.OfType<DeployNewProductControl>().Single();
                var save = product.Controls["BTNSave"];
                var lines = product.Controls["FLPItems"].Controls.OfType<DeployNewInventoryControl>().ToList();
                if (step == 0)
                {
                    product.Controls["TBXName"].Text = name;
                    ((Button)save).PerformClick();
                }
                else if (step == 1 && !save.Enabled)
                    ((Button)product.Controls["BTNAddInventory"]).PerformClick();
                else if (step == 2 && lines.Count == 1)
                {
                    // Every field of the line lies inside the line and the dialog, so a mouse reaches it.
                    var line = lines[0];
                    foreach (var field in new[] { "CBXLocation", "TBXBatchNo", "DTPExpiryDate", "NUDQuantity", "NUDCost", "NUDPrice", "BTNSave", "BTNRemove" }.Select(x => Find<Control>(line, x)))
                    {
                        Assert.True(line.ClientRectangle.Contains(field.Bounds), field.Name);
                        Assert.True(dialog.ClientRectangle.Contains(dialog.RectangleToClient(field.RectangleToScreen(field.ClientRectangle))), field.Name);
                    }
                    Find<NumericUpDown>(line, "NUDQuantity").Value = 7;
                    Find<Button>(line, "BTNSave").PerformClick();
                }
                else if (step == 3 && !Find<Button>(lines[0], "BTNSave").Enabled)
                    dialog.Close();
                else
                    return true;
                step++;
                return true;
            };

            Click(((ToolStripMenuItem)main.MainMenuStrip.Items["InventoryMenuItem"]).DropDownItems["NewProductMenuItem"]);

            Assert.Empty(watch.Errors);
            Assert.Equal(["Galrirex Says: ", "Galrirex Says: "], dialogs);
            var row = Assert.Single(Run(() => new InventoryApiRepository(Till.Http).RefreshFromRemoteAsync()), x => x.Name == name);
            Assert.Equal(7m, row.QuantityOnHand);
        }

        [Fact]
        public void NewProductOffersAGroupSavedSinceSignIn()
        {
            using var main = Start();
            var group = new ItemGroup(Till.Unique("Antibiotics"), ActivitySession.CurrentSession.HostUser.ID, 0, null);
            Assert.True(Run(() => new ItemGroupApiRepository(Till.Http).SaveAsync(group)).Status);
            var offered = new List<object>();
            answer = dialog =>
            {
                if (dialog.Text == "New Product")
                    offered.AddRange(Find<ComboBox>(dialog, "CBXGroup").Items.Cast<object>());
                return false;
            };

            Click(((ToolStripMenuItem)main.MainMenuStrip.Items["InventoryMenuItem"]).DropDownItems["NewProductMenuItem"]);

            Assert.Empty(watch.Errors);
            Assert.Contains(group.Name, offered);
        }

        [Fact]
        public void EditProductGroupOpensThePickedGroupAndSavesItsNewName()
        {
            var group = new ItemGroup(Till.Unique("Creams"), Run(Till.SessionAsync).HostUser.ID, 0, null);
            Assert.True(Run(() => new ItemGroupApiRepository(Till.Http).SaveAsync(group)).Status);
            using var main = Start();
            var renamed = Till.Unique("Ointments");
            var saving = false;
            answer = dialog =>
            {
                if (dialog.Controls.OfType<ListBox>().Any())
                    return Choose<ItemGroup>(dialog, g => g.ID == group.ID);
                if (dialog.Text != "Edit Product Group" || saving)
                    return saving;
                var box = Find<TextBox>(dialog, "TXTName");
                Assert.Equal(group.Name, box.Text);
                box.Text = renamed;
                box.DataBindings[0].WriteValue();
                Find<Button>(dialog, "BTNSave").PerformClick();
                saving = true;
                return true;
            };

            Click(((ToolStripMenuItem)main.MainMenuStrip.Items["InventoryMenuItem"]).DropDownItems["EditProductGroupMenuItem"]);

            Assert.Empty(watch.Errors);
            Assert.Equal(["Galrirex Says: "], dialogs);
            Assert.Equal(renamed, Run(() => new ItemGroupApiRepository(Till.Http).RetrieveAsync(group.ID))!.Name);
        }

        [Fact]
        public void NewProductGroupRefusedByTheServerIsCreatedOnTheNextSave()
        {
            using var main = Start();
            // A parent group deleted on the server since sign-in is still offered, and refused.
            var gone = new ItemGroup(Till.Unique("Tonics"), ActivitySession.CurrentSession.HostUser.ID, 0, null);
            Assert.True(Run(() => new ItemGroupApiRepository(Till.Http).SaveAsync(gone)).Status);
            Assert.True(Run(() => Till.Http.DeleteAsync($"/api/itemgroup/{gone.ID}")).IsSuccessStatusCode);
            var name = Till.Unique("Syrups");
            var step = 0;
            answer = dialog =>
            {
                if (dialog.Text != "New Product Group")
                    return false;
                var parent = Find<ComboBox>(dialog, "cbxParentGroup");
                if (step == 0)
                {
                    Find<TextBox>(dialog, "TXTName").Text = name;
                    parent.SelectedItem = parent.Items.Cast<ItemGroup>().Single(g => g.ID == gone.ID);
                }
                else if (step == 1 && dialogs.Count == 1)
                    parent.SelectedItem = parent.Items.Cast<ItemGroup>().Single(g => g.Name == "Ungrouped");
                else
                    return step == 1 || dialogs.Count < 2;
                Find<Button>(dialog, "BTNSave").PerformClick();
                step++;
                return true;
            };

            Click(((ToolStripMenuItem)main.MainMenuStrip.Items["InventoryMenuItem"]).DropDownItems["NewProductGroupMenuItem"]);

            Assert.Empty(watch.Errors);
            Assert.Contains(Run(() => new ItemGroupApiRepository(Till.Http).RefreshFromRemoteAsync()), g => g.Name == name);
        }

        [Fact]
        public void ItemHistoryShowsThePickedItemsDetails()
        {
            var row = Run(() => Till.NewStockAsync("Balm", 4));
            using var main = Start();
            var shown = new List<string>();
            answer = dialog =>
            {
                if (dialog.Controls.OfType<ListBox>().Any())
                    return Choose<Fensatix.Core.Inventory>(dialog, x => x.ID == row.ID);
                if (dialog.Text != "Item History")
                    return false;
                shown.AddRange(new[] { "ItemNameLabel", "GroupLabel", "CostPriceLabel", "SellingPriceLabel", "ExpiryDateLabel" }.Select(x => Find<Label>(dialog, x).Text));
                return false;
            };

            Click(((ToolStripMenuItem)main.MainMenuStrip.Items["InventoryMenuItem"]).DropDownItems["ItemHistoryMenuItem"]);

            Assert.Empty(watch.Errors);
            Assert.Equal([row.Name, "Ungrouped", 10m.ToString("N2"), 15m.ToString("N2"), row.ExpiryDate.ToString("MM/yyyy")], shown.Take(5));
        }

        [Fact]
        public void PrintStockListPrintsTheActiveStock()
        {
            _ = Run(() => Till.NewStockAsync("Iodine", 6));
            var retired = Run(() => Till.NewStockAsync("Ether", 2));
            retired.Product.IsInactive = true;
            Assert.True(Run(() => new ProductApiRepository(Till.Http).UpdateAsync(retired.Product)).Status);
            using var main = Start();
            var since = DateTime.Now.AddSeconds(-1);
            answer = dialog =>
            {
                if (dialog.Text != "Print")
                    return false;
                dialogs.Add(dialog.Text);
                AllControls(dialog).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                return true;
            };

            Click(((ToolStripMenuItem)main.MainMenuStrip.Items["InventoryMenuItem"]).DropDownItems["PrintStockListMenuItem"]);

            Assert.Empty(watch.Errors);
            Assert.Equal(["Print"], dialogs);
            // The first item line of the list (long names end in an ellipsis there).
            var first = InventoryCache.ActiveInventory[0].Name.Split(' ')[0];
            Assert.Contains(first, PrintTests.PrintedSince(since, first));
            // The stock of a product taken off sale is not listed.
            Assert.DoesNotContain(InventoryCache.ActiveInventory, x => x.ID == retired.ID);
        }

        /// <summary>Takes the pick's one matching entry and OK, as a user would; true, the pick is handled.</summary>
        private static bool Choose<T>(Form pick, Func<T, bool> match)
        {
            var list = pick.Controls.OfType<ListBox>().Single();
            list.SelectedItem = list.Items.Cast<T>().Single(match);
            pick.DialogResult = DialogResult.OK;
            return true;
        }

        private static IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => AllControls(c).Prepend(c));

        /// <summary>
        /// Clicks a menu entry and pumps until its handler is done; the closer closes or drives
        /// the dialogs it opens meanwhile.
        /// </summary>
        private void Click(ToolStripItem item)
        {
            item.PerformClick();
            // A handler that awaits a refresh before its dialog is still running here.
            clickRunning = watch.Running;
            Pump();
            clickRunning = 0;
        }

        /// <summary>Signs the seeded user in through the dialog, finishes the start and shows the main window, as Program.Main does.</summary>
        private MainForm Start()
        {
            SynchronizationContext.SetSynchronizationContext(watch);
            using (var login = new LoginForm())
            {
                login.Show();
                SignIn(login, Till.User, Till.Passcode);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                StartupSequence.Finish(login.Login!);
            }

            var main = new MainForm();
            main.Show();
            Application.DoEvents();
            // Under Mono a modal dialog runs its own loop, which the timer ticks in.
            closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += CloseDialog;
            closer.Start();
            // A message box a posted continuation shows runs inside the closer's tick, which then
            // does not tick again: a timer of its own answers it.
            boxCloser = new System.Windows.Forms.Timer { Interval = 50 };
            boxCloser.Tick += CloseMessageBox;
            boxCloser.Start();
            return main;
        }

        /// <summary>
        /// Closes the modal dialog on top once its loading is over, keeping its title, unless the
        /// test's answer drives it; a pick takes its first entry instead.
        /// </summary>
        private void CloseDialog(object sender, EventArgs e)
        {
            // Run by the message loop rather than in this tick: a continuation that opens a dialog
            // would otherwise stop the closer until that dialog closed.
            Application.OpenForms[0].BeginInvoke(new Action(watch.RunPosted));
            var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (dialog is null || watch.Running > clickRunning || MessageBox() is not null || Answer(dialog))
                return;
            dialogs.Add(dialog.Text);
            var list = dialog.Controls.OfType<ListBox>().FirstOrDefault();
            if (list is null)
            {
                dialog.Close();
                return;
            }
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
            dialog.DialogResult = DialogResult.OK;
        }

        private static Form? MessageBox() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");

        /// <summary>Answers a message box with OK, keeping its title.</summary>
        private void CloseMessageBox(object sender, EventArgs e)
        {
            if (MessageBox() is not { } box)
                return;
            dialogs.Add(box.Text);
            box.Controls.OfType<Button>().First().PerformClick();
        }

        /// <summary>Runs the test's answer; a failed one is kept and dropped, so the dialog is closed.</summary>
        private bool Answer(Form dialog)
        {
            try
            {
                return answer?.Invoke(dialog) == true;
            }
            catch (Exception e)
            {
                watch.Errors.Add(e);
                answer = null;
                return false;
            }
        }

        /// <summary>
        /// Reads every cell of the grids in the control as painting them would (under Xvfb the
        /// screen paints when it likes), keeping what the reading throws.
        /// </summary>
        private void ReadGrids(Control control)
        {
            foreach (Control child in control.Controls)
                ReadGrids(child);
            if (control is not DataGridView grid)
                return;
            try
            {
                foreach (var cell in grid.Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>()))
                    _ = cell.Value;
            }
            catch (Exception e)
            {
                watch.Errors.Add(e);
            }
        }

        /// <summary>Types the user name and passcode, clicks Sign In and pumps until the handler is done.</summary>
        private void SignIn(LoginForm login, string user, string passcode)
        {
            Find<TextBox>(login, "UserNameTextBox").Text = user;
            Find<TextBox>(login, "PasscodeTextBox").Text = passcode;
            Find<Button>(login, "SignInButton").PerformClick();
            Pump();
        }

        private void Keep(object sender, ThreadExceptionEventArgs e) => watch.Errors.Add(e.Exception);

        /// <summary>The entries of the caches the start fills, each list as it is now.</summary>
        private static List<object[]> Caches() =>
        [
            [.. ApplicationUserApiRepository.All], [.. BusinessLocationApiRepository.All], [.. ClientApiRepository.All],
            [.. ProductApiRepository.All], [.. InventoryApiRepository.All], [.. SupplierApiRepository.All], [.. CashAccountApiRepository.All],
        ];

        /// <summary>Runs a server call off the window thread, so its continuations need no pumping.</summary>
        private static T Run<T>(Func<Task<T>> call) => Task.Run(call).GetAwaiter().GetResult();

        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>Pumps the window thread's messages and the watch's queue until no async handler is running, an error is kept, or thirty seconds pass.</summary>
        private void Pump()
        {
            var until = DateTime.Now.AddSeconds(30);
            do
            {
                Application.DoEvents();
                watch.RunPosted();
                Thread.Sleep(10);
            }
            while (watch.Running > 0 && watch.Errors.Count == 0 && DateTime.Now < until);
        }

        /// <summary>
        /// The window thread's context. It queues what is posted for the tests to run on the window
        /// thread (Mono's WinForms context posts to the thread that first made one, which in a
        /// test run may be another collection's), keeps what a posted callback throws (where an
        /// async void handler's exception ends up) and counts the async void handlers still running.
        /// </summary>
        private sealed class Watch : SynchronizationContext
        {
            private readonly ConcurrentQueue<(SendOrPostCallback Call, object? State)> posted = new();
            private int running;

            public List<Exception> Errors { get; } = [];

            public int Running => Volatile.Read(ref running);

            public override void OperationStarted() => Interlocked.Increment(ref running);

            public override void OperationCompleted() => Interlocked.Decrement(ref running);

            public override void Post(SendOrPostCallback d, object? state) => posted.Enqueue((d, state));

            public override SynchronizationContext CreateCopy() => this;

            /// <summary>Runs what has been posted so far on the calling thread.</summary>
            public void RunPosted()
            {
                while (posted.TryDequeue(out var post))
                {
                    try
                    {
                        post.Call(post.State);
                    }
                    catch (Exception e)
                    {
                        Errors.Add(e);
                    }
                }
            }
        }
    }
}
