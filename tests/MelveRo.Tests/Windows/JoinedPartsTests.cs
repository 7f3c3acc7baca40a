/*
 * Drives the client's WinForms pages and controls in real forms against the server. The parts
 * covered are transaction paging and filters, settings saves, the payment queue, an item's
 * history, cart lines, store vouchers, copayer filters and the new-expense dialog. Each test runs
 * inside OnWindowThread, which installs a PumpedContext so that the pages' async handlers resume
 * on the test thread. Server calls go through Run on pool threads. Pump and AnswerMessageBoxes
 * pump messages and posted continuations until a condition holds, and a timer clicks OK on any
 * message box that opens meanwhile. The tests change shared server data and static caches, so they
 * use fresh Unique names and the "Windows" collection, which runs them one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
using Fensatix.DTO;
using MelveRo.Controls;
using MelveRo.Pages;
using MelveRo.Tests.ClientApi;
using Xunit;
using BusinessTransaction = Fensatix.Core.DTO.Base.BusinessTransaction;

namespace MelveRo.Tests.Windows
{
    /// <summary>
    /// The window parts that the first commit left unjoined (no constructor, unplaced date pickers,
    /// unhooked handlers, a settings page on its own settings), each driven in a form under Xvfb.
    /// </summary>
    [Collection("Windows")]
    public class JoinedPartsTests
    {
        [Fact]
        public void TransactionsPageListsTheChosenKindForThePickedDatesAndPagesSales() => OnWindowThread(() =>
        {
            // Three sales of one unit each. They enter the history in order, so sales[2] is the
            // newest.
            var session = Run(Till.SessionAsync);
            var (client, row) = (Run(Till.NewClientAsync), Run(() => Till.NewStockAsync("Chalk", 10)));
            var sales = Enumerable.Range(0, 3).Select(_ =>
            {
                var sale = new Sale(client, session.HostUser.ID, session.Location);
                sale.CartItems.Add(new CartItem(row, 1));
                Assert.True(Run(() => session.AddTransactionAsync(sale)).Status);
                return sale;
            }).ToList();
            // Pays 7 from the Cash account to the Write-offs expense. This expense payment becomes
            // TransactionHistory[0] on the next line.
            Assert.True(Run(() => PaymentRouter.PayAsync(7, ExpenseApiRepository.All.Single(x => x.Name == "Write-offs"), CashAccountApiRepository.All.Single(x => x.Name == "Cash"))).Status);
            var expense = session.TransactionHistory[0];

            // A page size of 2 forces paging once the three sales are in the list.
            var page = new TransactionsPage { TransactionType = typeof(Sale), PageSize = 2 };
            using var form = Host(page);
            // The two date pickers sit in the second tool strip, hosted in ToolStripControlHost
            // items.
            var pickers = Find<ToolStrip>(page, "ToolStrip2").Items.OfType<ToolStripControlHost>().Select(h => h.Control).OfType<DateTimePicker>().ToList();
            var (grid, count) = (Find<DataGridView>(page, "ItemsDgv"), Find<Label>(page, "CountLabel"));

            // A day without transactions lists none.
            pickers[0].Value = pickers[1].Value = new DateTime(2001, 1, 1);
            // The first-page arrow reloads with the picked dates.
            Click(page, "GotoFirst");
            Assert.Equal(("0", 0), (count.Text, grid.Rows.Count));

            // Today, when the page is shown again: the count covers the range, the grid one page
            // of two, newest first.
            pickers[0].Value = pickers[1].Value = DateTime.Today;
            // A reload stands in for the page being shown again.
            Pump(page.ReloadDataAsync);
            var total = int.Parse(count.Text);
            // The count can exceed 3 because earlier tests also sold today.
            Assert.True(total >= 3);
            // Pages are rounded up, for example 5 rows at 2 per page give (5 + 1) / 2 = 3 pages.
            Assert.Equal($"of {(total + 1) / 2}", Find<Label>(page, "TotalPagesLabel").Text);
            // Newest first, so the first page holds the last two of the three sales.
            Assert.Equal(new[] { sales[2].ID, sales[1].ID }, Ids(grid));

            Click(page, "GotoNext");
            // The second page starts with the third-newest sale, sales[0], as long as no other
            // sale came between them.
            Assert.Equal(("2", sales[0].ID), (Find<TextBox>(page, "CurrentPageTextBox").Text, Ids(grid)[0]));

            // The first-page arrow reloads the kind on the page, not sales.
            page.TransactionType = typeof(ExpensePayment);
            Click(page, "GotoFirst");
            // Every row is an ExpensePayment once the kind is switched, and the payment made above
            // is among them.
            Assert.All(Rows(grid), r => Assert.IsType<ExpensePayment>(r));
            Assert.Contains(expense.ID, Ids(grid));
        });

        [Fact]
        public void ASettingSavedOnTheSettingsPageGovernsTheCart() => OnWindowThread(() =>
        {
            Run(Till.SessionAsync);
            var page = new SettingsPage();
            using var form = Host(page);
            Pump(page.ReloadDataAsync);
            var box = Find<CheckBox>(page, "AllowNegativeInventoryCheckBox");
            // The setting starts off; the finally block puts it back to off for later tests.
            Assert.False(box.Checked);
            try
            {
                // Tick, then click Save (focus leaves the box) and answer OK to "Sure?".
                box.Focus();
                // A check box has no PerformClick, so Click raises OnClick through reflection.
                Click(box);
                var save = Find<Button>(page, "Button8");
                save.Focus();
                // Saving shows two boxes: "Sure?" first and then a second one. The test waits for
                // both and answers each with OK.
                Assert.Equal("Sure?", AnswerMessageBoxes(save.PerformClick, count => count == 2)[0]);
                // The server's copy, read back, now allows negative stock.
                Assert.True(Run(() => new FensatixSettingsApiRepository(Till.Http).RetrieveAsync())!.AllowNegativeInventory);

                // The issue cart now takes more than is on hand.
                var row = Run(() => Till.NewStockAsync("Tape", 1));
                // The issue goes from the session's location to a new location made for this test.
                var cart = new SivControl(new SIV(Run(Till.NewLocationAsync), ActivitySession.CurrentSession.HostUser.ID, ActivitySession.CurrentSession.Location)) { Dock = DockStyle.Fill };
                form.Controls.Add(cart);
                cart.LoadFreshData().GetAwaiter().GetResult();
                // Asks for 3 units when only 1 is on hand.
                Find<NumericUpDown>(cart, "QuantityNumericUpDown").Value = 3;
                var tile = Find<FlowLayoutPanel>(cart, "ItemsFlowLayoutPanel").Controls.OfType<SmallItemView>().Single(t => ReferenceEquals(t.Item, row));
                // No box opens, which means no refusal.
                Assert.Empty(AnswerMessageBoxes(tile.PerformClick, _ => true));
                // 1 − 3 = −2 is taken off the cached row.
                Assert.Equal(-2m, row.QuantityOnHand);
            }
            finally
            {
                // Both the local default and the server's copy are restored, so later tests again
                // see over-issue refused.
                FensatixSettings.Default.AllowNegativeInventory = false;
                Run(() => new FensatixSettingsApiRepository(Till.Http).SaveAsync(FensatixSettings.Default));
            }
        });

        [Fact]
        public void TwoReloadsOfTheTillLeaveOneRowPerPendingInvoice() => OnWindowThread(() =>
        {
            var session = Run(Till.SessionAsync);
            var sale = new Sale(Run(Till.NewClientAsync), session.HostUser.ID, session.Location);
            sale.CartItems.Add(new CartItem(Run(() => Till.NewStockAsync("Salt", 5)), 2));
            Assert.True(Run(() => session.AddTransactionAsync(sale)).Status);
            var page = new PaymentPage();
            using var form = Host(page);

            Pump(page.ReloadDataAsync);
            // The second reload must replace the queue's rows rather than add to them.
            Pump(page.ReloadDataAsync);

            var queued = Rows(Find<DataGridView>(page, "QueueDGV")).Cast<BusinessTransaction>().ToList();
            Assert.Single(queued, q => q is Sale && q.ID == sale.ID);
            // Rows are compared by type and ID together, because documents of different kinds can
            // share an ID.
            Assert.Equal(queued.Count, queued.Select(q => (q.GetType(), q.ID)).Distinct().Count());
        });

        [Fact]
        public void AnItemsHistoryLoadsByItselfOnceShown() => OnWindowThread(() =>
        {
            var session = Run(Till.SessionAsync);
            var row = Run(() => Till.NewStockAsync("Glue", 5));
            var sale = new Sale(Run(Till.NewClientAsync), session.HostUser.ID, session.Location);
            sale.CartItems.Add(new CartItem(row, 2));
            Assert.True(Run(() => session.AddTransactionAsync(sale)).Status);

            var view = new ViewInventoryItemControl { Inventory = row };
            using var form = Host(view);
            var grid = Find<DataGridView>(view, "itmdgv");
            // The no-op action just pumps until the view has bound its grid and is no longer busy,
            // with no box shown.
            Assert.Empty(AnswerMessageBoxes(() => { }, _ => grid.DataSource is not null && !view.IsBusy));

            var newest = ((List<InventoryHistoryItem>)grid.DataSource!)[0];
            // The newest history entry is the sale: −2 units, leaving 5 − 2 = 3.
            Assert.Equal((sale.ID, -2m, 3m), (newest.ID, newest.Quantity, newest.RunningBalance));
            Assert.Equal("of 1", Find<Label>(view, "TotalPagesLabel").Text);

            // The first-page arrow keeps to the picked dates, as the other arrows do.
            foreach (var picker in Find<ToolStrip>(view, "ToolStrip2").Items.OfType<ToolStripControlHost>().Select(h => h.Control).OfType<DateTimePicker>())
                picker.Value = new DateTime(2001, 1, 1);
            // Clicks the first-page arrow and waits until the view is idle; the 2001 dates leave
            // the list empty.
            Assert.Empty(AnswerMessageBoxes(() => Click(Find<PictureBox>(view, "GotoFirst")), _ => !view.IsBusy));
            Assert.Empty((List<InventoryHistoryItem>)grid.DataSource!);
        });

        [Fact]
        public void ACartLineShowsItsNewTotalWhenItsQuantityChanges() => OnWindowThread(() =>
        {
            // Everything here is local with made-up IDs, and nothing is saved to the server.
            var user = new ApplicationUser("Ann", "ann@example.com", "Bello", 0) { ID = 9102 };
            var store = new BusinessLocation("Main Store", user, 0, 9102) { ID = 9102 };
            ActivitySession.SetCurrentSession(new ActivitySession(user, store));
            var item = new Fensatix.Core.Inventory(new Product("Ink", 0, "Drugs") { ID = 9102 }, 0, store, null) { ID = 9102, QuantityOnHand = 5, UnitCost = 10, UnitPrice = 15 };
            var line = new CartItem(item, 1);
            var view = new CartItemView(line);
            using var form = Host(view);

            Find<NumericUpDown>(view, "QuantityNumericUpDown").Value = 3;

            Assert.Equal(3m, line.Quantity);
            // 3 × 15 = 45, formatted with N2 in the current culture.
            Assert.Equal(45m.ToString("N2"), Find<Label>(view, "LineTotalLabel").Text);
        });

        [Fact]
        public void TheIssueCartListsTheLocationsAndSavesToThePickedOne() => OnWindowThread(() =>
        {
            var session = Run(Till.SessionAsync);
            var ward = Run(Till.NewLocationAsync);
            var row = Run(() => Till.NewStockAsync("Gauze", 4));
            // Source and destination start as the same location, so the saved destination shows
            // whether the pick took effect.
            var cart = new SivControl(new SIV(session.Location, session.HostUser.ID, session.Location)) { Dock = DockStyle.Fill };
            using var form = Host(cart);
            cart.LoadFreshData().GetAwaiter().GetResult();
            var destination = cart.Controls["TableLayoutPanel1"].Controls.OfType<ComboBox>().Single();

            // The destination list holds every cached location.
            Assert.Equal(BusinessLocationApiRepository.All.Count, destination.Items.Count);
            destination.SelectedItem = ward;
            Find<FlowLayoutPanel>(cart, "ItemsFlowLayoutPanel").Controls.OfType<SmallItemView>().Single(t => ReferenceEquals(t.Item, row)).PerformClick();
            // Waits until a box opens or the voucher gets an ID from the save. The assertion fails
            // if a box opened.
            Assert.Empty(AnswerMessageBoxes(Find<Button>(cart, "SaveButton").PerformClick, count => count > 0 || cart.Transaction.ID > 0));

            var stored = Run(() => new SivApiRepository(Till.Http).RetrieveAsync(cart.Transaction.ID))!;
            // The server's copy has the picked destination.
            Assert.Equal(ward.ID, stored.Destination.ID);
        });

        [Fact]
        public void TheCopayerFiltersNarrowTheShownTransactions() => OnWindowThread(() =>
        {
            var session = Run(Till.SessionAsync);
            var copayer = new Copayer(Till.Unique("Plan"), 0, session.HostUser.ID);
            Assert.True(Run(() => new CopayerApiRepository(Till.Http).SaveAsync(copayer)).Status);
            var member = new Fensatix.Core.Client(Till.Unique("Member"), session.HostUser.ID) { Copayer = copayer, CreditLimit = 100000 };
            Assert.True(Run(() => new ClientApiRepository(Till.Http).SaveAsync(member)).Status);
            var sale = new Sale(member, session.HostUser.ID, session.Location);
            sale.CartItems.Add(new CartItem(Run(() => Till.NewStockAsync("Lint", 5)), 1));
            Assert.True(Run(() => session.AddTransactionAsync(sale)).Status);
            // Paying 5 of the 15 owed adds a receipt, which is the session's newest transaction on
            // the next line.
            Assert.True(Run(() => PaymentRouter.PayAsync(sale, 5, CashAccountApiRepository.All.Single(x => x.Name == "Cash"))).Status);
            var receipt = session.TransactionHistory[0];

            var page = new CopayersPage();
            using var form = Host(page);
            Pump(page.ReloadDataAsync);
            var (copayers, transactions) = (Find<DataGridView>(page, "CopayersDGV"), Find<DataGridView>(page, "TransactionDGV"));
            // Selects the new copayer's row, then asks for all of its members' documents, which
            // are the sale and its receipt.
            copayers.Rows.Cast<DataGridViewRow>().Single(r => ((Copayer)r.DataBoundItem).ID == copayer.ID).Selected = true;
            copayers.ContextMenuStrip.Items["ViewAllToolStripMenuItem"].PerformClick();
            // The no-op action pumps until both documents are listed.
            Assert.Empty(AnswerMessageBoxes(() => { }, _ => transactions.Rows.Count == 2));
            // Reads each shown row as its type name and ID.
            List<(string, int)> Shown() => transactions.Rows.Cast<DataGridViewRow>().Select(r => ((string)r.Cells["TypeName"].Value, (int)r.Cells["ID"].Value)).ToList();

            Find<RadioButton>(page, "ReceiptRadioButton").Checked = true;
            Assert.Equal([("Receipt", receipt.ID)], Shown());
            Find<RadioButton>(page, "InvoiceRadioButton").Checked = true;
            Assert.Equal([("Sale", sale.ID)], Shown());
            Find<RadioButton>(page, "ReturnsRadioButton").Checked = true;
            // The member has no returns.
            Assert.Empty(Shown());
            Find<RadioButton>(page, "AllRadioButton").Checked = true;
            Assert.Equal(2, Shown().Count);

            // The invoice box: "type: number" picks one document, a bare number that ID in any type.
            var box = Find<TextBox>(page, "textBox4");
            // The type in "type: number" is matched regardless of case, since "receipt" is typed
            // in lower case.
            box.Text = $"receipt: {receipt.ID}";
            Assert.Equal([("Receipt", receipt.ID)], Shown());
            box.Text = $"{sale.ID}";
            // A bare number may also match documents of other kinds with the same ID, so the check
            // is Contains.
            Assert.Contains(("Sale", sale.ID), Shown());
        });

        [Fact]
        public void MarkAllAsPaidPaysEveryPendingInvoiceOfTheQueue() => OnWindowThread(() =>
        {
            // A session object of its own: under Mono the grids of earlier tests' till pages stay
            // bound to the shared session's queue after their forms are disposed.
            var (client, row) = (Run(Till.NewClientAsync), Run(() => Till.NewStockAsync("Soap", 9)));
            var shared = Run(Till.SessionAsync);
            // Same ID, so the server treats it as the same session, but the queue is a new object
            // that no earlier grid is bound to.
            var session = new ActivitySession(shared.HostUser, shared.Location) { ID = shared.ID };
            ActivitySession.SetCurrentSession(session);
            var sales = Enumerable.Range(0, 3).Select(_ =>
            {
                var sale = new Sale(client, session.HostUser.ID, session.Location);
                sale.CartItems.Add(new CartItem(row, 1));
                Assert.True(Run(() => session.AddTransactionAsync(sale)).Status);
                return sale;
            }).ToList();
            var page = new PaymentPage { Dock = DockStyle.Fill };
            using var form = Host(page);
            Pump(page.ReloadDataAsync);
            var queue = Find<DataGridView>(page, "QueueDGV");
            // The queue holds the three sales of this test's client.
            Assert.Equal(3, Rows(queue).OfType<Sale>().Count(x => x.Customer.ID == client.ID));

            // Mark-all-paid shows one summary box, and the test answers it.
            var shown = AnswerMessageBoxes(queue.ContextMenuStrip.Items["MarkAllPaidMenuItem1"].PerformClick, count => count == 1);

            // The summary ends with zero failures.
            Assert.EndsWith("0 Failed!", Assert.Single(shown));
            Assert.DoesNotContain(Rows(queue), x => x is Sale sale && sale.Customer.ID == client.ID);
            // The server's copy of each sale is no longer pending.
            Assert.All(sales, sale => Assert.False(Run(() => new SaleApiRepository(Till.Http).RetrieveAsync(sale.ID))!.IsPending));
        });

        [Fact]
        public void TheTillsTablesSitBelowItsToolStrip() => OnWindowThread(() =>
        {
            Run(Till.SessionAsync);
            var page = new PaymentPage { Dock = DockStyle.Fill };
            using var form = Host(page);

            // The tables start at or below the tool strip's lower edge.
            Assert.True(Find<TableLayoutPanel>(page, "TableLayoutPanel1").Top >= Find<ToolStrip>(page, "ToolStrip1").Bottom);
        });

        [Fact]
        public void TwoStoreVouchersInARowKeepTheirOwnNotes() => OnWindowThread(() =>
        {
            var session = Run(Till.SessionAsync);
            var (ward, row) = (Run(Till.NewLocationAsync), Run(() => Till.NewStockAsync("Lint", 5)));
            var page = new StoreTransactionsPage { Dock = DockStyle.Fill };
            using var form = Host(page);
            Pump(page.ReloadDataAsync);
            var cart = page.SIVControl;
            var note = Find<TextBox>(cart, "txtNote");
            cart.Controls["TableLayoutPanel1"].Controls.OfType<ComboBox>().Single().SelectedItem = ward;

            foreach (var text in new[] { "First issue", "Second issue" })
            {
                // The tile is matched by the row's ID rather than by reference.
                Find<FlowLayoutPanel>(cart, "ItemsFlowLayoutPanel").Controls.OfType<SmallItemView>().Single(t => t.Item is Fensatix.Core.Inventory i && i.ID == row.ID).PerformClick();
                // Typed, then Submit clicked: the box is validated as focus leaves it.
                note.Focus();
                note.Text = text;
                var submit = Find<Button>(cart, "SubmitButton");
                submit.Focus();
                // The history count before the submit, so the check below sees exactly one new
                // voucher per submit.
                int before = session.TransactionHistory.Count;
                // The note box clears once the submit is done, which is what the pump waits for.
                Assert.Empty(AnswerMessageBoxes(submit.PerformClick, _ => note.Text == ""));
                Assert.Equal(before + 1, session.TransactionHistory.Count);
            }
            // What was issued stays off the shelf once the cart is cleared.
            Assert.Equal(3m, InventoryApiRepository.AllById[row.ID]!.QuantityOnHand);

            // The history lists the newest first, so the second issue comes before the first.
            var notes = session.TransactionHistory.OfType<SIV>().Take(2).Select(x => Run(() => new SivApiRepository(Till.Http).RetrieveAsync(x.ID))!.Note);
            Assert.Equal(["Second issue", "First issue"], notes);
        });

        [Fact]
        public void AnEditedStoreVoucherIsSavedToItsOwnDestination() => OnWindowThread(() =>
        {
            var session = Run(Till.SessionAsync);
            var (ward, row) = (Run(Till.NewLocationAsync), Run(() => Till.NewStockAsync("Plaster", 5)));
            var siv = new SIV(ward, session.HostUser.ID, session.Location);
            siv.CartItems.Add(new CartItem(row, 2));
            Assert.True(Run(() => session.AddTransactionAsync(siv)).Status);
            var page = new StoreTransactionsPage { Dock = DockStyle.Fill };
            using var form = Host(page);
            Pump(page.ReloadDataAsync);
            var grid = Find<DataGridView>(page, "SIVDataGridView");
            grid.Rows.Cast<DataGridViewRow>().Single(r => ((SIV)r.DataBoundItem).ID == siv.ID).Selected = true;
            grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(x => x.Text == "Edit").PerformClick();
            // Pumps until the voucher is loaded into the cart in edit mode.
            Pump(() => page.SIVControl.EditMode);

            // Raises the one line from 2 to 3.
            Find<NumericUpDown>(Find<FlowLayoutPanel>(page.SIVControl, "Panel1").Controls.OfType<CartItemView>().Single(), "QuantityNumericUpDown").Value = 3;
            SIV Stored() => Run(() => new SivApiRepository(Till.Http).RetrieveAsync(siv.ID))!;
            // Reads the server on each pump until the stored quantity is 3 or a box opens.
            Assert.Empty(AnswerMessageBoxes(Find<Button>(page.SIVControl, "SaveButton").PerformClick, n => n > 0 || Stored().CartItems.Cast<CartItem>().Single().Quantity == 3));

            var stored = Stored();
            // The edit keeps the voucher's own destination and saves the new quantity.
            Assert.Equal((ward.ID, 3m), (stored.Destination.ID, stored.CartItems.Cast<CartItem>().Single().Quantity));
        });

        [Fact]
        public void ThePartyFilterKeepsTheSalesOfTheChosenClient() => OnWindowThread(() =>
        {
            var session = Run(Till.SessionAsync);
            var (client, row) = (Run(Till.NewClientAsync), Run(() => Till.NewStockAsync("Salt", 5)));
            var sale = new Sale(client, session.HostUser.ID, session.Location);
            sale.CartItems.Add(new CartItem(row, 1));
            Assert.True(Run(() => session.AddTransactionAsync(sale)).Status);
            var other = new Sale(ClientApiRepository.Default, session.HostUser.ID, session.Location);
            other.CartItems.Add(new CartItem(row, 1));
            Assert.True(Run(() => session.AddTransactionAsync(other)).Status);
            var page = new TransactionsPage { TransactionType = typeof(Sale), Dock = DockStyle.Fill };
            using var form = Host(page);
            Pump(page.ReloadDataAsync);

            var party = (ToolStripComboBox)Find<ToolStrip>(page, "ToolStrip2").Items["PartyCombobox"];
            // Picking a client filters the grid without any further click.
            party.SelectedItem = party.Items.Cast<Fensatix.Core.Client>().Single(c => c.ID == client.ID);

            Assert.Equal([sale.ID], Ids(Find<DataGridView>(page, "ItemsDgv")));
            // The count and total cover only the chosen client's sale.
            Assert.Equal(("1", sale.TotalAmount.ToString("N2")), (Find<Label>(page, "CountLabel").Text, Find<Label>(page, "TotalLabel").Text));
        });

        [Fact]
        public void NewOnTheExpensesListSavesAnExpenseAccountThatTheListShows() => OnWindowThread(() =>
        {
            Run(Till.SessionAsync);
            var page = new AccountingPage { Dock = DockStyle.Fill };
            using var form = Host(page);
            Pump(page.ReloadDataAsync);
            var strip = Find<ToolStrip>(page, "toolStrip1");
            ((ToolStripComboBox)strip.Items["toolStripComboBox1"]).SelectedItem = "Expenses";

            strip.Items["BTNNew"].PerformClick();
            // New opens the dialog in its own form, which is found among the open forms by the
            // NewAccountControl it holds.
            var dialog = Application.OpenForms.Cast<Form>().Select(f => f.Controls.OfType<NewAccountControl>().FirstOrDefault()).Single(c => c is not null)!;
            var name = Till.Unique("Rent");
            Find<TextBox>(dialog, "TBXName").Text = name;
            // One box, "Success!", is shown after the save.
            Assert.Equal(["Success!"], AnswerMessageBoxes(Find<Button>(dialog, "BTNSave").PerformClick, count => count == 1));
            // Waits until the page has reloaded and its list shows the new account.
            Pump(() => !page.IsBusy && Rows(Find<DataGridView>(page, "DGVAccounts")).OfType<Expense>().Any(x => x.Name == name));

            // The server has the account too.
            Assert.Contains(Run(() => new ExpenseApiRepository(Till.Http).RefreshFromRemoteAsync()), x => x.Name == name);
            Assert.Contains(Rows(Find<DataGridView>(page, "DGVAccounts")), x => x is Expense expense && expense.Name == name);
        });

        [Fact]
        public void ABoxTickedJustBeforeSaveChangesIsSaved() => OnWindowThread(() =>
        {
            Run(Till.SessionAsync);
            var page = new SettingsPage();
            using var form = Host(page);
            Pump(page.ReloadDataAsync);
            var box = Find<CheckBox>(page, "ShowCustomerBalanceCheckBox");
            // The expected value is the opposite of what the box shows at first.
            var ticked = !box.Checked;
            try
            {
                // Ticked, then Save Changes clicked at once, with no focus moving in between.
                Click(box);
                // The save runs with the tick just made, even though focus never left the box.
                Assert.Equal("Sure?", AnswerMessageBoxes(Find<Button>(page, "Button8").PerformClick, count => count == 2)[0]);

                Assert.Equal(ticked, Run(() => new FensatixSettingsApiRepository(Till.Http).RetrieveAsync())!.ShowCustomerBalanceOnReceipt);
            }
            finally
            {
                // !ticked is the original value, which goes back to both the local default and the
                // server.
                FensatixSettings.Default.ShowCustomerBalanceOnReceipt = !ticked;
                Run(() => new FensatixSettingsApiRepository(Till.Http).SaveAsync(FensatixSettings.Default));
            }
        });

        /// <summary>
        /// The items the grid's rows are bound to.
        /// </summary>
        private static List<object> Rows(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).ToList();

        /// <summary>
        /// The cast throws if any row is bound to something other than a BusinessTransaction.
        /// </summary>
        private static List<int> Ids(DataGridView grid) => Rows(grid).Cast<BusinessTransaction>().Select(t => t.ID).ToList();

        /// <summary>
        /// Runs the test with a synchronization context whose posts the test's pumping runs, so the
        /// pages' async handlers resume on this thread. Mono's window context, which each new control
        /// would otherwise install, posts to the thread that first made one, not necessarily this one.
        /// </summary>
        private static void OnWindowThread(Action test)
        {
            var previous = SynchronizationContext.Current;
            // Without this, each new control would install the window context in place of the
            // PumpedContext.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(pumped = new PumpedContext());
            try
            {
                test();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }

        /// <summary>
        /// One context per thread, so Pump runs only the posts of the context that OnWindowThread
        /// installed on this thread.
        /// </summary>
        [ThreadStatic]
        private static PumpedContext? pumped;

        /// <summary>Runs a server call off the window thread, so its continuations need no pumping.</summary>
        private static T Run<T>(Func<Task<T>> call) => Task.Run(call).GetAwaiter().GetResult();

        /// <summary>
        /// Searches all descendants; Single throws when no control or more than one control has the
        /// name.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static Form Host(Control control)
        {
            // The form is at least 1000 × 700 plus room for its frame, so that docked pages lay
            // out at a usable size.
            var form = new Form { Width = Math.Max(control.Width, 1000) + 10, Height = Math.Max(control.Height, 700) + 32 };
            form.Controls.Add(control);
            form.Show();
            // Processes the show and layout messages before the test reads any control.
            Application.DoEvents();
            return form;
        }

        /// <summary>A mouse click as the control's Click handlers see it (picture boxes and check boxes have no PerformClick).</summary>
        private static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(control, [EventArgs.Empty]);

        /// <summary>Clicks a paging arrow of the page and pumps until the page is no longer busy, with no message shown.</summary>
        private static void Click(MelveRo.NonUI_Classes.IFensatixPage page, string arrow) =>
            Assert.Empty(AnswerMessageBoxes(() => Click(Find<PictureBox>(page, arrow)), _ => !page.IsBusy));

        /// <summary>Starts the load and pumps until it ends, with no message shown.</summary>
        private static void Pump(Func<Task> load)
        {
            Task task = null!;
            // The task is set inside the action, so the condition reads it only after the load has
            // started.
            Assert.Empty(AnswerMessageBoxes(() => task = load(), _ => task.IsCompleted));
            // Pump gives up after ten seconds without failing, so the timeout is reported here.
            Assert.True(task.IsCompleted, "The load did not end");
            // Rethrows any exception the load ended with.
            task.GetAwaiter().GetResult();
        }

        /// <summary>Pumps the window thread's messages until the condition holds or ten seconds pass.</summary>
        private static void Pump(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(10);
            // Callers check the outcome themselves, because the loop only stops once the condition
            // holds or the time is up.
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                // Runs the continuations that the pages' async handlers posted to the
                // PumpedContext.
                pumped?.RunPosts();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action and answers each message box it opens with OK, until enough have opened;
        /// returns their texts. Under Mono a message box runs its own loop, which the timer ticks in.
        /// </summary>
        private static List<string> AnswerMessageBoxes(Action action, Func<int, bool> enough)
        {
            var texts = new List<string>();
            using var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (_, _) =>
            {
                // The box is found by its type name, and its text is read from the private field
                // msgbox_text, because the form shows the text in no public property.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box is null) return;
                texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(box));
                box.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            };
            timer.Start();
            action();
            // Returns the texts once enough boxes have opened or ten seconds have passed, so a
            // caller that asserts no box still sees any box that did open.
            Pump(() => enough(texts.Count));
            return texts;
        }
    }
}
