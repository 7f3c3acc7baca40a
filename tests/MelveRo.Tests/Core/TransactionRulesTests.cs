/*
 * Checks transaction arithmetic and status rules with services whose price, cost and VAT rate are
 * set per test. Cart lines give line totals, cost and VAT. Sales and purchases add them up at sale
 * price or at cost. Building a receipt or payment against a document pays it down and can close
 * it. Further tests cover which kinds and statuses count as pending, that deep copies are
 * independent, and how stock counts and discrepancy reports are valued.
 */
using System.Collections.Generic;
using Fensatix.Core;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions.Inventory;
using Fensatix.Core.StockTaking;
using Xunit;
using BusinessLocation = Fensatix.Core.BusinessLocation;

namespace MelveRo.Tests.Core
{
    public class TransactionRulesTests
    {
        private static readonly ApplicationUser Admin = new("Ann", "ann@example.com", "Bello", 1) { ID = 1 };
        private static readonly BusinessLocation Shop = new("Main shop", Admin, 1, 1) { ID = 1 };
        private static readonly Client Joe = new("Joe", 1) { ID = 2 };
        private static readonly Supplier Acme = new("Acme", 1) { ID = 3 };
        private static readonly CashAccount Till = new("Till", 1) { ID = 4 };

        /// <summary>
        /// The item is vatable only when a positive rate is given, so the default of 0 gives an
        /// item without VAT.
        /// </summary>
        private static Service Item(decimal price, decimal cost, decimal vatRate = 0m) =>
            new("Consultation", 1, Shop, price, "Visit", "Clinic") { UnitCost = cost, Vatable = vatRate > 0, VatRate = vatRate };

        [Theory]
        [InlineData(DiscountType.Amount, 10, 590)]
        [InlineData(DiscountType.Percent, 10, 540)]
        public void Line_total_takes_the_discount_off_quantity_times_price(DiscountType type, double discount, int lineTotal)
        {
            // Three units at 200 give 600. An amount discount of 10 leaves 590, and a 10% discount
            // leaves 540. Cost is 3 × 120 = 360 either way, and VAT is 7.5% of the discounted line
            // total, for example 44.25 on 590.
            var line = new CartItem(Item(200m, 120m, 0.075m), 3m, type, discount);

            Assert.Equal(lineTotal, line.LineTotal);
            Assert.Equal(360m, line.TotalCost);
            Assert.Equal(lineTotal * 0.075m, line.VatAmount);
        }

        [Fact]
        public void Total_follows_the_lines_charges_and_discount_at_price_or_at_cost()
        {
            var sale = new Sale(Joe, 1, Shop);
            var line = new CartItem(Item(100m, 60m, 0.1m), 1m);
            var other = new CartItem(Item(50m, 30m), 2m);
            sale.CartItems.Add(line);
            sale.CartItems.Add(other);
            sale.OtherCharges = 5m;
            sale.Discount = 15m;
            // The quantity is raised after the line was added, so the sale must read its lines as
            // they are now.
            line.Quantity = 2m;

            // The total is 2 × 100 + 2 × 50 + 5 charges - 15 discount = 290. VAT falls only on the
            // vatable line, 200 × 0.1 = 20, giving 310 with VAT.
            Assert.Equal(290m, sale.TotalAmount);
            Assert.Equal(20m, sale.Vat);
            Assert.Equal(310m, sale.VatInclusiveTotal);

            sale.CartItems.Remove(other);
            // Once the line is removed, changing its quantity has no effect, and the total becomes
            // 200 + 5 - 15 = 190.
            other.Quantity = 10m;
            Assert.Equal(190m, sale.TotalAmount);

            var purchase = new Purchase(Acme, 1, Shop);
            purchase.CartItems.Add(new CartItem(Item(100m, 60m), 2m));
            // A purchase is totalled at unit cost: 2 × 60 = 120.
            Assert.Equal(120m, purchase.TotalAmount);
        }

        [Fact]
        public void Receipts_pay_a_sale_down_and_close_it_when_nothing_is_left()
        {
            var sale = new Sale(Joe, 1, Shop);
            sale.CartItems.Add(new CartItem(Item(100m, 60m, 0.1m), 2m));

            // Building a receipt with the sale applies it at once, with no separate call. The sale
            // comes to 200 plus 20 VAT = 220, so 110 leaves 110 owing.
            var first = new Receipt(1, Joe, Till, Shop, sale, 110m);

            Assert.Equal(110m, sale.Balance);
            Assert.True(sale.IsPending);
            Assert.Equal(40m, first.Profit);

            // The receipt is discarded with `_` because building it is what pays the sale down. A
            // zero balance moves the sale to Closed.
            _ = new Receipt(1, Joe, Till, Shop, sale, 110m);

            Assert.Equal(0m, sale.Balance);
            Assert.Equal(InvoiceStatus.Closed, sale.Status);
            Assert.False(sale.IsPending);
        }

        [Fact]
        public void Payments_settle_purchases_and_refunds_only_when_paid_in_full()
        {
            var purchase = new Purchase(Acme, 1, Shop);
            purchase.CartItems.Add(new CartItem(Item(100m, 60m), 2m));
            var returns = new ReturnsIn(Joe, 1, Shop) { Status = RefundStatus.Approved };
            returns.CartItems.Add(new CartItem(Item(100m, 60m), 1m));

            _ = new SupplierPayment(1, Acme, Till, Shop, purchase, 50m, "Original");
            // The purchase comes to 2 × 60 = 120 at cost, so paying 50 leaves 70 and it stays
            // pending until the rest is paid.
            Assert.Equal(70m, purchase.Balance);
            Assert.True(purchase.IsPending);

            _ = new SupplierPayment(1, Acme, Till, Shop, purchase, 70m, "Original");
            // Paying the approved return's whole balance moves it to Processed.
            _ = new CustomerPayment(1, Joe, Till, Shop, returns, returns.Balance, "Original");
            Assert.False(purchase.IsPending);
            Assert.Equal(RefundStatus.Processed, returns.Status);
            Assert.False(returns.IsPending);
        }

        /// <summary>
        /// The expected pending flag for each kind and status. For example, a part-paid sale and a
        /// received return are not pending, while an approved inward return and an approved
        /// inventory transfer are.
        /// </summary>
        public static TheoryData<BusinessTransaction, bool> PendingCases => new()
        {
            { new Sale(Joe, 1, Shop), true },
            { new Sale(Joe, 1, Shop) { Status = InvoiceStatus.PartPaid }, false },
            { new ReturnsIn(Joe, 1, Shop) { Status = RefundStatus.Approved }, true },
            { new ReturnsIn(Joe, 1, Shop) { Status = RefundStatus.Received }, false },
            { new ReturnsOut(Acme, 1, Shop) { Status = RefundStatus.Approved }, false },
            { new InventoryTransfer(Shop, Shop, 1, Shop) { Status = RefundStatus.Approved }, true },
            { new PurchaseOrder(Acme, 1, Shop), true },
            { new SIV(Shop, 1, Shop) { Status = InvoiceStatus.Closed }, false },
            { new CashTransfer(1, Till, Till, Shop, 10m, "Original"), false },
        };

        [Theory]
        [MemberData(nameof(PendingCases))]
        public void Pending_follows_each_kinds_status(BusinessTransaction transaction, bool pending)
        {
            Assert.Equal(pending, transaction.IsPending);
        }

        [Fact]
        public void Deep_copy_leaves_the_original_untouched()
        {
            var sale = new Sale(Joe, 1, Shop) { ID = 7, AmountPaid = 20m };
            sale.CartItems.Add(new CartItem(Item(100m, 60m), 1m));

            // The copy keeps ID and AmountPaid. Changes to its lines and status must not reach the
            // original: 5 × 100 = 500 on the copy against 100 on the sale, and the sale stays
            // pending.
            var copy = sale.DeepCopy();
            copy.CartItems[0].Quantity = 5m;
            copy.Status = InvoiceStatus.Closed;

            Assert.Equal(7, copy.ID);
            Assert.Equal(20m, copy.AmountPaid);
            Assert.Equal(500m, copy.TotalAmount);
            Assert.Equal(100m, sale.TotalAmount);
            Assert.True(sale.IsPending);
        }

        [Fact]
        public void Stock_lines_are_valued_and_discrepancies_net_over_the_report()
        {
            var soap = new Inventory(new Product("Soap", 1, "General"), 1, Shop, null) { UnitCost = 15m, UnitPrice = 20m };
            var counted = new StockItem(soap, 4m, Admin);
            // Changing the counted quantity after construction changes the values: 6 × 15 = 90 at
            // cost and 6 × 20 = 120 at price.
            counted.Quantity = 6m;

            Assert.Equal(90m, counted.TotalCost);
            Assert.Equal(120m, counted.TotalPrice);

            var report = new StockDiscrepancyReport(new StockTakeDocument(), new List<IDiscrepancyReportItem>
            {
                new DiscrepancyReportItem(soap, 6m, 2m, 30m, 40m),
                new DiscrepancyReportItem(soap, 1m, -3m, -45m, -60m),
            });

            // The report adds up the items' last two figures: 30 + (-45) = -15 at cost and 40 +
            // (-60) = -20 at sale price.
            Assert.Equal(-15m, report.NetDifferenceCost);
            Assert.Equal(-20m, report.NetDifferenceSale);
        }
    }
}
