/*
 * Checks domain objects without a server. The activity summary's totals are traced over a mixed
 * set of transactions. Unit prices with and without VAT, stock values and quantity moves are
 * checked next. Then come party equality and names, a location's administrator, reading a session
 * from JSON, session events, and the list Replace helper. Admin and Shop are shared, read-only
 * fixtures that each test builds on.
 */
using System.Collections.Generic;
using System.Text.Json;
using Fensatix.Core;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;
using Xunit;
using BusinessLocation = Fensatix.Core.BusinessLocation;

namespace MelveRo.Tests.Core
{
    public class DomainTests
    {
        /// <summary>
        /// Admin is given ID 1 and the last name "Bello", which the location test reads back as
        /// AdministratorId 1 and AdministratorName "Ann Bello".
        /// </summary>
        private static readonly ApplicationUser Admin = new("Ann", "ann@example.com", "Bello", 1) { ID = 1 };
        private static readonly BusinessLocation Shop = new("Main shop", Admin, 1, 1) { ID = 1 };

        /// <summary>
        /// The account is named after its type, and AccountType decides whether the summary counts
        /// its money as cash or as bank.
        /// </summary>
        private static CashAccount Account(CashAccountType type) => new(type.ToString(), 1) { AccountType = type };

        [Fact]
        public void Summary_totals_cash_and_bank_over_the_transactions_in_range()
        {
            var cash = Account(CashAccountType.Cash);
            var bank = Account(CashAccountType.EFT);
            var client = new Client("Joe", 1) { ID = 2 };
            var supplier = new Supplier("Acme", 1) { ID = 3 };
            var product = new Product("Soap", 1, "General") { ID = 4 };
            var soap = new Inventory(product, 1, Shop, null) { UnitPrice = 50m, QuantityOnHand = 10m };

            var pendingSale = new Sale(client, 1, Shop);
            pendingSale.CartItems.Add(new CartItem(soap, 2m));
            pendingSale.Discount = 10m;
            // The summary's range starts at midnight today, so this 1000 receipt dated yesterday
            // must be left out of every total.
            var yesterday = new Receipt(1, client, cash, Shop, null, 1000m) { TransactionDate = DateTime.Today.AddDays(-1) };

            var history = new List<BusinessTransaction>
            {
                new Receipt(1, client, cash, Shop, null, 500m),
                new Receipt(1, client, bank, Shop, null, 300m),
                new ExpensePayment(1, cash, new Expense("Fuel", 1), Shop, 120m, "Original"),
                new CustomerPayment(1, client, cash, Shop, null, 30m, "Original"),
                new SupplierPayment(1, supplier, bank, Shop, null, 50m, "Original"),
                new CashTransfer(1, cash, bank, Shop, 100m, "Original"),
                new CashTransfer(1, bank, cash, Shop, 40m, "Original"),
                pendingSale,
                yesterday,
            };

            // The range runs from midnight today up to now, and every transaction in the list
            // except `yesterday` falls inside it.
            var summary = new ActivitySummary(DateTime.Today, DateTime.Now, history);

            Assert.Equal(500m, summary.TotalCashReceipts);
            Assert.Equal(300m, summary.TotalBankReceipts);
            Assert.Equal(120m, summary.CashExpenses);
            // Cash payments of 150 come from the 120 expense plus the 30 customer payment, so
            // expenses are counted within the payment total.
            Assert.Equal(150m, summary.TotalCashPayments);
            Assert.Equal(50m, summary.TotalBankPayments);
            // A transfer total is the net money moved out of that account type. Cash sent 100 to
            // the bank and got 40 back, giving 60, while the bank is at 40 - 100 = -60.
            Assert.Equal(60m, summary.TotalCashTransfer);
            Assert.Equal(-60m, summary.TotalBankTransfer);
            // Each balance is receipts minus payments minus the net transfer out. Cash is 500 -
            // 150 - 60 = 290, and bank is 300 - 50 - (-60) = 310.
            Assert.Equal(290m, summary.CashAtHandBalance);
            Assert.Equal(310m, summary.CashAtBankBalance);
            // Only the unpaid sale adds to credits, and its outstanding balance is taken as it
            // stands. Its discount of 10 is the only one in the list.
            Assert.Equal(pendingSale.Balance, summary.TotalCredits);
            Assert.Equal(10m, summary.TotalDiscounts);
            // A null history gives zero balances rather than throwing.
            Assert.Equal(0m, new ActivitySummary(DateTime.Today, DateTime.Now, null).CashAtHandBalance);
        }

        [Theory]
        [InlineData(true, 0.075, 100, 7.50, 107.50)]
        [InlineData(true, 0.075, 33, 2.48, 35.48)]
        [InlineData(false, 0.075, 100, 0, 100)]
        public void Vat_inclusive_price_adds_the_rounded_vat_per_unit(bool vatable, double rate, double price, double vat, double inclusive)
        {
            // The theory's numbers arrive as doubles because attribute arguments cannot be
            // decimal. They are cast back to decimal here.
            var service = new Service("Consultation", 1, Shop, (decimal)price, "Visit", "Clinic")
            {
                Vatable = vatable,
                VatRate = (decimal)rate,
            };

            // VAT per unit is rounded to two places: 33 × 0.075 = 2.475 is expected as 2.48, and
            // 2.48 + 33 = 35.48. A non-vatable item has no VAT at any rate.
            Assert.Equal((decimal)vat, service.VatPerUnit);
            Assert.Equal((decimal)inclusive, service.VatInclusiveUnitPrice);
        }

        [Fact]
        public void Inventory_takes_name_and_vat_from_its_product_and_values_its_stock()
        {
            var product = new Product("Soap", 1, "General") { Vatable = true, VatRate = 0.1m };
            var soap = new Inventory(product, 1, Shop, "A1") { UnitPrice = 20m, UnitCost = 15m, QuantityOnHand = 3m };

            // The product is renamed after the inventory was built, so the inventory must read its
            // name from the product each time rather than keep a copy.
            product.Name = "Bath soap";

            Assert.Equal("Bath soap", soap.Name);
            // The VAT comes from the product: 20 × 1.1 = 22. Stock is valued per unit on hand,
            // giving 15 × 3 = 45 at cost and 20 × 3 = 60 at sale price.
            Assert.Equal(22m, soap.VatInclusiveUnitPrice);
            Assert.Equal(45m, soap.TotalValueAtCost);
            Assert.Equal(60m, soap.TotalValueAtSale);
        }

        [Fact]
        public void Stock_moves_only_for_inventory_and_never_by_a_negative_quantity()
        {
            var soap = new Inventory(new Product("Soap", 1, "General"), 1, Shop, null) { QuantityOnHand = 10m };
            var service = new Service("Consultation", 1, Shop, 100m, "Visit", "Clinic");

            // Stock goes 10 + 5 = 15 and then 15 - 17 = -2, so a cut may take the quantity below
            // zero. The negative cut is refused and leaves it at -2.
            Assert.True(soap.RaiseQuantityOnHand(5m));
            Assert.True(soap.CutQuantityOnHand(17m));
            Assert.False(soap.CutQuantityOnHand(-1m));
            Assert.Equal(-2m, soap.QuantityOnHand);

            // A service accepts the cut, yet its quantity on hand stays at 1.
            Assert.True(service.CutQuantityOnHand(3m));
            Assert.Equal(1m, service.QuantityOnHand);
        }

        [Fact]
        public void Parties_are_equal_by_type_and_id_and_named_from_their_name_parts()
        {
            var copayer = new Copayer("Insurer", 0m, 1) { ID = 9 };
            var client = new Client("Joe", 1, "Bloggs") { ID = 5, Copayer = copayer };

            // A client with another name but the same ID counts as equal.
            Assert.Equal(new Client("Other", 1) { ID = 5 }, client);
            // A supplier with the same ID and name is not equal to the client. The explicit object
            // type argument lets the two different types be compared.
            Assert.NotEqual<object>(new Supplier("Joe", 1, "Bloggs") { ID = 5 }, client);
            // The name joins the first name and last name with a space, and a client with no last
            // name is just its first name.
            Assert.Equal("Joe Bloggs", client.Name);
            Assert.Equal("Joe", new Client("Joe", 1).Name);
            Assert.Equal((9, "Insurer"), (client.CopayerId, client.CopayerName));
        }

        [Fact]
        public void Location_carries_its_administrator_as_business_location()
        {
            // The location is read through the IBusinessLocation interface. Its last constructor
            // argument, 7, comes back as LocationID, and the administrator's joined name comes
            // back as AdministratorName.
            IBusinessLocation location = new BusinessLocation("Store", Admin, 1, 7);

            Assert.Equal((1, "Ann Bello", 7), (location.AdministratorId, location.AdministratorName, location.LocationID));
        }

        [Fact]
        public void Session_reads_the_flat_session_record()
        {
            var json = """{"id":7,"hostUserId":1,"locationId":1,"startTime":"2024-05-01T08:00:00","endTime":"0001-01-01T00:00:00","hostDevice":"till-1","status":1}""";

            // The web defaults read camel-case property names, so "hostUserId" and the other keys
            // bind to the Pascal-case properties.
            var session = JsonSerializer.Deserialize<ActivitySession>(json, new JsonSerializerOptions(JsonSerializerDefaults.Web))!;

            Assert.Equal(7, session.ID);
            Assert.Equal(new DateTime(2024, 5, 1, 8, 0, 0), session.StartTime);
            Assert.Equal("till-1", session.HostDevice);
            // A status of 1 in the JSON maps to SessionStatus.Closed. A transaction history absent
            // from the JSON comes back empty, not null.
            Assert.Equal(SessionStatus.Closed, session.Status);
            Assert.Empty(session.TransactionHistory);
        }

        [Fact]
        public void Session_tells_listeners_of_added_and_altered_transactions()
        {
            var session = new ActivitySession(Admin, Shop);
            var client = new Client("Joe", 1);
            var original = new Sale(client, 1, Shop);
            var replacement = new Sale(client, 1, Shop);
            BusinessTransaction? added = null;
            TransactionChangedEventArgs? altered = null;
            session.TransactionAdded += (_, t) => added = t;
            session.TransactionAltered += (_, e) => altered = e;

            // The handlers only store what they receive, and the asserts read those locals right
            // after. This shows both notify methods raise their events before they return.
            session.NotifyTransactionAdded(original);
            session.NotifyTransactionAltered(original, replacement);

            Assert.Same(original, added);
            Assert.Same(original, altered!.OriginalTransaction);
            Assert.Same(replacement, altered.NewTransaction);
        }

        [Fact]
        public void Replace_swaps_an_item_in_place_and_ignores_an_absent_one()
        {
            var first = new ApplicationUser("A", "", "", 1) { ID = 1 };
            var second = new ApplicationUser("B", "", "", 1) { ID = 2 };
            var edited = new ApplicationUser("B2", "", "", 1) { ID = 2 };
            var users = new List<ApplicationUser> { first, second };

            // `edited` shares ID 2 with `second` and takes its place at index 1. An item not in
            // the list leaves it as it was, and `first` is not appended.
            users.Replace(second, edited);
            users.Replace(new ApplicationUser("C", "", "", 1) { ID = 3 }, first);

            Assert.Equal(new[] { first, edited }, users);
            // Equal could pass on equality alone, so Same checks that the list holds the very
            // `edited` instance.
            Assert.Same(edited, users[1]);
        }
    }
}
