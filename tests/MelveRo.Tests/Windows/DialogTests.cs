/*
 * Exercises the till, accounts, copayer and stock dialogs and two transaction views by hosting
 * each control in a shown form, setting its fields by control name, clicking Save and checking
 * what the server then returns through the repositories. Host installs a PumpedContext before the
 * form is shown, so the dialogs' async continuations queue on the test's thread. Pump and Save
 * then run those continuations alongside the window messages, and Save captures and closes
 * whatever message box the save opens. Server calls made by the tests themselves go through Run on
 * a pool thread, so they never wait on that pumping. Balances are compared before and after, not
 * as fixed figures, because the accounts are shared across tests.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.Core;
using Fensatix.Core.DTO.Transactions;
using MelveRo.Controls;
using MelveRo.Tests.ClientApi;
using Xunit;

namespace MelveRo.Tests.Windows
{
    /// <summary>
    /// The dialogs of the till, accounts, copayers and stock pages, each in a form under Xvfb, filled
    /// and saved as a user would, with the outcome read back from the stand-in server.
    /// </summary>
    [Collection("Windows")]
    public class DialogTests
    {
        /// <summary>The seeded Admin's till session at "Main Store", opened once for all the client tests.</summary>
        private readonly ActivitySession session;

        /// <summary>
        /// Runs once per test, since xunit builds a new instance of the class for each test method.
        /// </summary>
        public DialogTests()
        {
            session = Run(Till.SessionAsync);
            // Without this, every new control would install a WindowsFormsSynchronizationContext
            // and replace the PumpedContext that Host sets, so posted continuations would not
            // reach Pump.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        [Fact]
        public void ExpensePaysTheChosenExpenseFromTheChosenAccount()
        {
            // Single throws unless exactly one account by this name is cached, so the seeded
            // accounts must have unique names.
            var bank = Account("Bank");
            var expense = ExpenseApiRepository.All.Single(x => x.Name == "Write-offs");
            // Both balances are read fresh from the server before the save, so the asserts check
            // the change rather than absolute amounts.
            var (bankBefore, expenseBefore) = (Balance(bank), ExpenseBalance(expense));

            var dialog = new NewExpenseControl();
            using var form = Host(dialog);
            Find<ComboBox>(dialog, "ExpenseComboBox").SelectedItem = expense;
            Find<ComboBox>(dialog, "AccountComboBox").SelectedItem = bank;
            Find<TextBox>(dialog, "AmountTextBox").Text = "25.50";
            Find<TextBox>(dialog, "ExplanationTextBox").Text = "Broken jar";
            Save(dialog);

            // A successful save hides the host form, so Visible being false is the dialog's sign
            // of success.
            Assert.False(form.Visible);
            // The test takes the first entry of the session's history to be the payment just made,
            // and uses its ID to read the stored copy.
            var payment = (ExpensePayment)session.TransactionHistory[0];
            var stored = Run(() => new ExpensePaymentApiRepository(Till.Http).RetrieveAsync(payment.ID))!;
            Assert.Equal((25.50m, "Broken jar", bank.ID, expense.ID), (stored.TotalAmount, stored.Explanation, stored.Account.ID, stored.Expense.ID));
            // With "25.50", a bank at 500.00 would end at 474.50 and the expense's balance would
            // rise by the same 25.50.
            Assert.Equal((bankBefore - 25.50m, expenseBefore + 25.50m), (Balance(bank), ExpenseBalance(expense)));
        }

        [Fact]
        public void ExpenseWithoutAnAmountIsRefusedAndNothingIsPaid()
        {
            var cash = Account("Cash");
            // The balance and history count are captured as one tuple, so a single assert proves
            // that neither moved.
            var before = (Balance(cash), session.TransactionHistory.Count);

            var dialog = new NewExpenseControl();
            using var form = Host(dialog);
            Find<TextBox>(dialog, "AmountTextBox").Text = "";

            // Save returns the message box text, so the refusal is matched exactly; the form stays
            // visible because nothing was saved.
            Assert.Equal("Invalid Amount!", Save(dialog));
            Assert.True(form.Visible);
            Assert.Equal(before, (Balance(cash), session.TransactionHistory.Count));
        }

        [Fact]
        public void TransferMovesMoneyBetweenTwoAccounts()
        {
            // Both accounts come from the client cache, but their balances are read from the
            // server.
            var (cash, bank) = (Account("Cash"), Account("Bank"));
            var (cashBefore, bankBefore) = (Balance(cash), Balance(bank));

            var dialog = new NewCashTransferControl();
            using var form = Host(dialog);
            // "From" opens on the default account; choosing "To" must leave it there.
            Assert.Same(cash, Find<ComboBox>(dialog, "FromAccountComboBox").SelectedItem);
            Find<ComboBox>(dialog, "ToAccountComboBox").SelectedItem = bank;
            Find<TextBox>(dialog, "AmountTextBox").Text = "40";
            Save(dialog);

            Assert.False(form.Visible);
            // A transfer of 40 takes 40 from Cash and adds 40 to Bank, so the two balances move by
            // the same amount in opposite directions.
            Assert.Equal((cashBefore - 40, bankBefore + 40), (Balance(cash), Balance(bank)));
        }

        [Fact]
        public void TransferToTheSameAccountIsRefused()
        {
            var cash = Account("Cash");
            var before = Balance(cash);

            var dialog = new NewCashTransferControl();
            using var form = Host(dialog);
            // "From" is left on its default, which the previous test shows to be Cash, so both
            // sides name the same account.
            Find<ComboBox>(dialog, "ToAccountComboBox").SelectedItem = cash;
            Find<TextBox>(dialog, "AmountTextBox").Text = "40";

            Assert.Equal("Select two different Accounts!", Save(dialog));
            Assert.True(form.Visible);
            Assert.Equal(before, Balance(cash));
        }

        [Fact]
        public void AccountIsCreatedThenEdited()
        {
            // A unique name lets the later Single pick this run's account out of the shared cache.
            var name = Till.Unique("Till");
            var dialog = new NewAccountControl(null);
            using (var form = Host(dialog))
            {
                Find<TextBox>(dialog, "TBXName").Text = name;
                Find<TextBox>(dialog, "TBXAccountNumber").Text = "0012345";
                Find<ComboBox>(dialog, "CBXAccountType").SelectedItem = CashAccountType.EFT;
                Find<NumericUpDown>(dialog, "NUDOpeningBalance").Value = 100;
                Assert.Equal("Success!", Save(dialog));
                Assert.False(form.Visible);
            }

            // The cache is refreshed first, because the new account only reaches
            // CashAccountApiRepository.All after a refresh.
            Run(() => new CashAccountApiRepository(Till.Http).RefreshAsync());
            var account = CashAccountApiRepository.All.Single(x => x.Name == name);
            // A new account opened at 100 is expected to have a current balance of 100 as well.
            Assert.Equal(("0012345", CashAccountType.EFT, 100m, 100m), (account.AccountNumber, account.AccountType, account.OpeningBalance, account.CurrentBalance));

            // Edited: the dialog opens on the account's values; a higher opening balance raises the balance too.
            dialog = new NewAccountControl(account);
            using (var form = Host(dialog))
            {
                Assert.Equal(name, Find<TextBox>(dialog, "TBXName").Text);
                Find<TextBox>(dialog, "TBXName").Text = name + " B";
                Find<NumericUpDown>(dialog, "NUDOpeningBalance").Value = 150;
                Assert.Equal("Success!", Save(dialog));
            }

            // The edited values are read from the server, not from the cached object the dialog
            // edited.
            var stored = Run(() => new CashAccountApiRepository(Till.Http).RetrieveAsync(account.ID))!;
            // Raising the opening balance from 100 to 150 is expected to carry the current balance
            // from 100 to 150.
            Assert.Equal((name + " B", 150m, 150m, CashAccountType.EFT), (stored.Name, stored.OpeningBalance, stored.CurrentBalance, stored.AccountType));
        }

        [Fact]
        public void AccountViewShowsTheAccountAndItsHistory()
        {
            var bank = Account("Bank");
            var expense = ExpenseApiRepository.All.Single(x => x.Name == "Write-offs");
            // The payment is made directly, without a dialog, so the history already holds it when
            // the view opens.
            Assert.True(Run(() => PaymentRouter.PayAsync(12.75m, expense, bank, "Stamps")).Status);
            var account = Run(() => new CashAccountApiRepository(Till.Http).RetrieveAsync(bank.ID))!;

            var view = new ViewCashAccountControl(account);
            using var form = Host(view);
            var grid = Find<DataGridView>(view, "HistoryDGV");
            // The history grid fills after the view has loaded, so the test pumps until rows
            // appear or ten seconds pass.
            Pump(() => grid.Rows.Count > 0);

            // The balance label is compared with the server's figure formatted as N2 in the
            // current culture.
            Assert.Equal(("Bank", account.CurrentBalance.ToString("N2")), (Find<Label>(view, "NameLabel").Text, Find<Label>(view, "CurrentBalanceLabel").Text));
            var rows = grid.Rows.Cast<DataGridViewRow>();
            // The payment is in the history as money out, against the expense it paid.
            Assert.Contains(rows, r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).Intersect(new object[] { -12.75m, "Write-offs" }).Count() == 2);
        }

        [Fact]
        public void CopayerIsCreatedThenEditedIntoTheListedOne()
        {
            var name = Till.Unique("Care Plus");
            var dialog = new NewCopayerControl(null);
            using (var form = Host(dialog))
            {
                Find<TextBox>(dialog, "TBXName").Text = name;
                Find<TextBox>(dialog, "TBXContact").Text = "Ada Obi";
                Find<TextBox>(dialog, "TBXPhone").Text = "0800 111";
                Find<NumericUpDown>(dialog, "NUDOpeningBalance").Value = 30;
                Assert.Equal("Success!", Save(dialog));
                Assert.False(form.Visible);
            }

            // As with accounts, the new copayer appears in CopayerApiRepository.All only after a
            // refresh.
            Run(() => new CopayerApiRepository(Till.Http).RefreshAsync());
            var listed = CopayerApiRepository.All.Single(x => x.Name == name);
            Assert.Equal(("Ada Obi", "0800 111", 30m), (listed.Contact, listed.Phone, listed.OpeningBalance));

            // The page edits a copy; the listed copayer takes the change once the server has it.
            dialog = new NewCopayerControl(listed.ShallowCopy()) { CopayerCopy = listed };
            using (var form = Host(dialog))
            {
                Find<TextBox>(dialog, "TBXPhone").Text = "0800 222";
                Assert.Equal("Success!", Save(dialog));
            }

            // The first assert checks the listed object, the second the server's stored copy.
            Assert.Equal("0800 222", listed.Phone);
            Assert.Equal("0800 222", Run(() => new CopayerApiRepository(Till.Http).RetrieveAsync(listed.ID))!.Phone);
        }

        [Fact]
        public void ItemsCoveredAreSavedAndShownTickedAgain()
        {
            // Each test gets a new copayer and product, so the cover saved here cannot collide
            // with another test's cover.
            var (copayer, product) = (NewCopayer(), NewProduct());

            var dialog = new AddItemsCoveredControl(copayer);
            using (var form = Host(dialog))
            {
                // Rows are matched by their Tag, by reference, so the product must be the instance
                // that SaveAsync put in the cache.
                var row = ItemRow(dialog, product);
                row.Cells["CoveredColumn"].Value = true;
                row.Cells["PercentageColumn"].Value = "80";
                Assert.Equal("Success!", Save(dialog));
                Assert.False(form.Visible);
            }

            // Opened again, the dialog reads the cover back from the server.
            dialog = new AddItemsCoveredControl(copayer);
            using (Host(dialog))
            {
                var row = ItemRow(dialog, product);
                // The reopened dialog reads the cover asynchronously, so the test pumps until the
                // tick appears before reading both cells.
                Pump(() => row.Cells["CoveredColumn"].Value is true);
                Assert.Equal((true, "80"), (row.Cells["CoveredColumn"].Value, row.Cells["PercentageColumn"].Value?.ToString()));
            }
        }

        [Fact]
        public void ItemCoveredAtNoPercentageIsRefused()
        {
            var (copayer, product) = (NewCopayer(), NewProduct());

            var dialog = new AddItemsCoveredControl(copayer);
            using var form = Host(dialog);
            var row = ItemRow(dialog, product);
            row.Cells["CoveredColumn"].Value = true;
            row.Cells["PercentageColumn"].Value = "0";

            // The refusal names the product whose percentage is invalid, so the message is built
            // from the product's name.
            Assert.Equal($"Invalid Percentage for {product.Name}!", Save(dialog));
            Assert.True(form.Visible);
        }

        [Fact]
        public void InventoryLineIsDeployedWithWhatWasEntered()
        {
            var product = NewProduct();
            var location = session.Location;
            // The line's ID is set by the save, and the retrieval below reads the stored line by
            // that ID.
            var line = new Inventory(product, session.HostUser.ID, location, "Unshelved");

            var dialog = new DeployNewInventoryControl(product, line);
            using var form = Host(dialog);
            Find<TextBox>(dialog, "TBXBatchNo").Text = "B-17";
            Find<DateTimePicker>(dialog, "DTPExpiryDate").Value = new DateTime(2027, 5, 3);
            Find<NumericUpDown>(dialog, "NUDQuantity").Value = 12;
            Find<NumericUpDown>(dialog, "NUDCost").Value = 4;
            Find<NumericUpDown>(dialog, "NUDPrice").Value = 6.5m;
            Assert.Equal("Success!", Save(dialog));

            // A second save would deploy the line twice.
            Assert.False(Find<Button>(dialog, "BTNSave").Enabled);
            // The stored line is read from the server to check what was deployed.
            var stored = Run(() => new InventoryApiRepository(Till.Http).RetrieveAsync(line.ID))!;
            Assert.Equal(("B-17", new DateTime(2027, 5, 28), 12m, 4m, 6.5m, location.ID),
                         (stored.BatchNo, stored.ExpiryDate, stored.QuantityOnHand, stored.UnitCost, stored.UnitPrice, stored.Location.ID));
        }

        /// <summary>A purchase is shown at cost, every other transaction at its selling price.</summary>
        [Theory]
        [InlineData(false, "15.00", "30.00", "33.00")]
        [InlineData(true, "10.00", "20.00", "23.00")]
        public void InventoryTransactionViewShowsPartyLinesAndTotal(bool purchase, string price, string lineTotal, string total)
        {
            // The expected figures follow from the test data: the line total is 2 × 15 = 30.00 for
            // a sale or 2 × 10 = 20.00 for a purchase, and the total adds 4 in other charges and
            // takes off 1 in discount, giving 33.00 or 23.00.
            var user = session.HostUser;
            var item = new Inventory(new Product("Paracetamol", user.ID, "Drugs"), user.ID, session.Location, null)
            {
                UnitCost = 10, UnitPrice = 15, ExpiryDate = new DateTime(2027, 5, 28)
            };
            InventoryTransaction transaction = purchase
                ? new Purchase(new Supplier("Ade", user.ID, "Stores"), user.ID, session.Location) { AmountPaid = 5 }
                : new Sale(new Client("Ann", user.ID, "Bello"), user.ID, session.Location) { AmountPaid = 5 };
            transaction.CartItems.Add(new CartItem(item, 2));
            transaction.OtherCharges = 4;
            transaction.Discount = 1;

            var view = new InventoryTransactionView(transaction);
            using var form = Host(view);

            Assert.Equal(purchase ? "Ade Stores" : "Ann Bello", Find<Label>(view, "PartyLabel").Text);
            var row = Find<DataGridView>(view, "ItemsDGV").Rows.Cast<DataGridViewRow>().Single();
            // Only cells 0, 3, 4 and 5 are checked: the name, the quantity as text, and the price
            // and line total in N2.
            Assert.Equal(new object[] { "Paracetamol", "2", N2(price), N2(lineTotal) },
                         new[] { row.Cells[0].Value, row.Cells[3].Value, row.Cells[4].Value, row.Cells[5].Value });
            Assert.Equal((N2(total), N2("5.00")), (Find<Label>(view, "TotalLabel").Text, Find<Label>(view, "PaidLabel").Text));
        }

        [Fact]
        public void MonetaryTransactionViewShowsPartyAccountInvoiceAndAmount()
        {
            var user = session.HostUser;
            var client = new Client("Ann", user.ID, "Bello");
            // Sale ID 42 is what the receipt's reference label shows as "Invoice 42".
            var sale = new Sale(client, user.ID, session.Location) { ID = 42 };
            var receipt = new Receipt(user.ID, client, Account("Cash"), session.Location, sale, 18.5m) { ID = 7, Explanation = "Part payment" };

            var view = new MonetaryTransactionView(receipt);
            using var form = Host(view);

            Assert.Equal(("Ann Bello", "Cash", "Invoice 42", N2("18.50"), "Part payment"),
                         (Find<Label>(view, "PartyLabel").Text, Find<Label>(view, "AccountLabel").Text, Find<Label>(view, "ReferenceLabel").Text,
                          Find<Label>(view, "AmountLabel").Text, Find<TextBox>(view, "ExplanationTextBox").Text));
        }

        /// <summary>A figure written with a dot, as the current culture shows it with N2.</summary>
        private static string N2(string figure) => decimal.Parse(figure, System.Globalization.CultureInfo.InvariantCulture).ToString("N2");

        /// <summary>
        /// Single throws unless the cache holds exactly one account by this name.
        /// </summary>
        private static CashAccount Account(string name) => CashAccountApiRepository.All.Single(x => x.Name == name);

        /// <summary>
        /// Each call makes a fresh server request, so the balance reflects saves that did not pass
        /// through the cached object.
        /// </summary>
        private static decimal Balance(CashAccount account) => Run(() => new CashAccountApiRepository(Till.Http).RetrieveAsync(account.ID))!.CurrentBalance;

        private static decimal ExpenseBalance(Expense expense) => Run(() => new ExpenseApiRepository(Till.Http).RetrieveAsync(expense.ID))!.CurrentBalance;

        /// <summary>
        /// The copayer is saved directly through the repository, and the save must succeed before
        /// it is returned.
        /// </summary>
        private Copayer NewCopayer()
        {
            var copayer = new Copayer(Till.Unique("Cover"), 0, session.HostUser.ID);
            Assert.True(Run(() => new CopayerApiRepository(Till.Http).SaveAsync(copayer)).Status);
            return copayer;
        }

        /// <summary>A product saved on the server; SaveAsync adds it to the product cache the dialogs list.</summary>
        private Product NewProduct()
        {
            // A unique name keeps products from earlier runs out of the way of name lookups.
            var product = new Product(Till.Unique("Syrup"), session.HostUser.ID, "Ungrouped");
            Assert.True(Run(() => new ProductApiRepository(Till.Http).SaveAsync(product)).Status);
            return product;
        }

        /// <summary>
        /// Throws unless exactly one row of the items grid is tagged with this product.
        /// </summary>
        private static DataGridViewRow ItemRow(Control dialog, Product product) =>
            Find<DataGridView>(dialog, "ItemsDGV").Rows.Cast<DataGridViewRow>().Single(r => ReferenceEquals(r.Tag, product));

        /// <summary>Runs a server call off the window thread, so its continuations need no pumping.</summary>
        private static T Run<T>(Func<Task<T>> call) => Task.Run(call).GetAwaiter().GetResult();

        /// <summary>
        /// Searches all descendants by name; Single throws unless exactly one control has the name.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Must be called from within the test method, and before any await, because the context is
        /// set on the calling thread.
        /// </summary>
        private static Form Host(Control dialog)
        {
            // The dialog's async handlers resume on the test's thread, whose posts the tests pump
            // (set here, in the test method: xunit sets its own context around each test).
            SynchronizationContext.SetSynchronizationContext(new PumpedContext());
            // The form is made a little larger than the dialog so the whole dialog fits inside the
            // form's frame.
            var form = new Form { Width = dialog.Width + 10, Height = dialog.Height + 32 };
            form.Controls.Add(dialog);
            form.Show();
            // Lets the load and layout messages run before the test fills in fields.
            Application.DoEvents();
            return form;
        }

        /// <summary>Pumps the window thread's messages until the condition holds or ten seconds pass.</summary>
        private static void Pump(Func<bool> done)
        {
            // On timeout the loop simply ends without failing, and the assert that follows reports
            // the failure.
            var until = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < until)
            {
                // Window messages run first, then the continuations queued on the PumpedContext,
                // if that is the current context.
                Application.DoEvents();
                (SynchronizationContext.Current as PumpedContext)?.RunPosts();
                // The short sleep gives pool-thread server calls time to complete, and keeps the
                // loop from spinning.
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Clicks Save and pumps until the handler shows its message box, which is closed; returns its
        /// text (null if none opened). Under Mono a message box runs its own loop, which the timer ticks in.
        /// </summary>
        private static string? Save(Control dialog)
        {
            // Stays null if no message box opens within Pump's ten seconds.
            string? text = null;
            // A WinForms timer ticks on this thread, including inside the message box's own loop.
            using var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (_, _) =>
            {
                // The message box is found by its type name among the open forms.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box is null) return;
                // The form's Text is only the caption, so the message itself is read from the
                // box's private msgbox_text field by reflection.
                text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.GetValue(box);
                box.Close();
            };
            timer.Start();
            // The click starts the save handler, which may await server calls before it shows its
            // box.
            Find<Button>(dialog, "BTNSave").PerformClick();
            Pump(() => text is not null);
            // The handler goes on once its message box is closed.
            Application.DoEvents();
            // Returns the message shown, or null if none was caught.
            return text;
        }
    }
}
