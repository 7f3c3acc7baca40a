/*
 * Unit tests of the transaction DTOs that need no server. Totals, profit, balance and discounts
 * are recomputed by calling the collection and item change handlers directly, which also fixes
 * when the recomputation happens. Other tests cover unit-of-sale parsing, copayer coverage lookup
 * and IsPending for each status. Line builds one cart line; its discount defaults to an amount of
 * zero.
 */
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;
using Fensatix.DTO.Base;
using Fensatix.DTO.InventoryManagement;
using Fensatix.DTO.Transactions;
using Fensatix.DTO.Transactions.Inventory;
using Xunit;

namespace MelveRo.Tests.Dto
{
    public class TransactionDtoTests
    {
        private static CartItemDTO Line(decimal quantity, decimal price, decimal cost, DiscountType type = DiscountType.Amount, double discount = 0) =>
            new() { Quantity = quantity, UnitPrice = price, UnitCost = cost, DiscountType = type, DiscountAmount = discount };

        [Fact]
        public void SaleTotalsItsLinesLessDiscountsPlusCharges()
        {
            var sale = new SaleDto(1, "Walk-in", 1, 1, 1) { OtherCharges = 10, Discount = 5, AmountPaid = 100 };
            sale.CartItems.Add(Line(4, 25, 15, DiscountType.Percentage, 10));
            sale.CartItems.Add(Line(2, 50, 30, DiscountType.Amount, 20));

            // The handler is called by hand, with no real sender or arguments, so that the totals
            // cover both lines at this point.
            sale.Cartitems_CollectionChanged(null, null!);

            // Worked figures: 4 × 25 = 100 less 10% is 90; 2 × 50 = 100 less 20 is 80; plus 10 in
            // other charges, less the sale discount of 5, gives 175.
            Assert.Equal(90m + 80m + 10m - 5m, sale.TotalAmount);
            // Cost is 4 × 15 + 2 × 30 = 120, so the profit is 175 − 120 = 55.
            Assert.Equal(175m - 120m, sale.Profit);
            // 175 owed less the 100 paid.
            Assert.Equal(75m, sale.Balance);
            // Line discounts of 10 and 20 plus the sale discount of 5.
            Assert.Equal(30m + 5m, sale.CumulativeDiscountAllowed);
            // The sale is still pending after a payment of 100, so AmountPaid alone does not move
            // it off pending.
            Assert.True(sale.IsPending);
            Assert.Equal("Sale", sale.TypeName);
        }

        [Fact]
        public void PurchaseTotalsOnCostAndChargesLessTheDiscount()
        {
            var purchase = new PurchaseDto(1, "Supplier", 1, 1, 1) { Discount = 10, AmountPaid = 30 };
            purchase.CartItems.Add(Line(10, 15, 10));

            purchase.Cartitems_CollectionChanged(null, null!);

            // A purchase is valued at cost: 10 × 10 = 100 less the discount of 10 is 90. The unit
            // price of 15 plays no part.
            Assert.Equal(90m, purchase.TotalAmount);
            Assert.Equal(90m, purchase.AmountCharged);
            // 90 charged less the 30 paid.
            Assert.Equal(60m, purchase.Balance);
        }

        [Fact]
        public void StoreVouchersStayOnCostWhenALineChanges()
        {
            // The same check runs for issue, requisition and receipt vouchers.
            foreach (var voucher in new InventoryTransactionDto[] { new SivDto(2, 1, 1, 1), new RequisitionDto("Ward", 1, 1, 1), new SrvDto() })
            {
                var line = Line(2, 15, 10);
                voucher.CartItems.Add(line);
                voucher.Cartitems_CollectionChanged(null, null!);
                // The quantity changes after the line is already in the cart, so only the item
                // handler below can pick up the change.
                line.Quantity = 3;

                voucher.CartItem_PropertyChanged(line, new System.ComponentModel.PropertyChangedEventArgs("Quantity"));

                // 3 × cost 10 = 30, not 3 × price 15 = 45.
                Assert.Equal(30m, voucher.TotalAmount);
            }
        }

        [Theory]
        [InlineData("2.5 ml")]
        [InlineData("2.5ml")]
        public void AUnitOfSaleReadsAFractionalFigureBeforeItsUnit(string text)
        {
            // The space between the figure and the unit is optional, and the figure may have a
            // fraction.
            var unit = UnitOfSale.Parse(text);

            Assert.Equal((2.5m, UnitsOfSale.Millilitre), (unit.NumberOfAtomicUnits, unit.AtomicUnit));
        }

        [Fact]
        public void CopayerCoversAStockItemThroughItsProduct()
        {
            var copayer = new CopayerDTO("Health Plan", 0, 1);
            copayer.ItemsCovered.Add(new CopaymentDto { Item = new ProductDTO { ID = 7 }, PercentageCovered = 80 });
            copayer.ItemsCovered.Add(new CopaymentDto { Item = new ServiceDTO { ID = 3 }, PercentageCovered = 50 });

            // The stock row with ID 99 is covered through its ProductId 7, which matches the
            // covered product's ID, not through its own ID.
            Assert.Equal(80m, copayer.Covers(new InventoryDTO { ID = 99, ProductId = 7 }).Result.PercentageCovered);
            Assert.Equal(50m, copayer.Covers(new ServiceDTO { ID = 3 }).Result.PercentageCovered);
            // Service 7 is not covered, even though a product with ID 7 is, so the lookup matches
            // on kind as well as on ID.
            Assert.Null(copayer.Covers(new ServiceDTO { ID = 7 }).Result);
        }

        /// <summary>
        /// A sale is pending only while its status is Pending. A return counts as pending while
        /// Pending or Approved, but not once Processed. A receipt voucher built with no status set
        /// counts as pending.
        /// </summary>
        public static TheoryData<BusinessTransaction, bool> PendingCases => new()
        {
            { new SaleDto { Status = InvoiceStatus.Pending }, true },
            { new SaleDto { Status = InvoiceStatus.PartPaid }, false },
            { new SaleDto { Status = InvoiceStatus.Closed }, false },
            { new ReturnsInDto { Status = RefundStatus.Pending }, true },
            { new ReturnsInDto { Status = RefundStatus.Approved }, true },
            { new ReturnsInDto { Status = RefundStatus.Processed }, false },
            { new ReturnsOutDto { Status = RefundStatus.Pending }, true },
            { new PurchaseOrderDto { Status = OrderStatus.Approved }, false },
            { new SrvDto(), true },
        };

        [Theory]
        [MemberData(nameof(PendingCases))]
        public void PendingFollowsTheStatus(BusinessTransaction transaction, bool pending)
        {
            Assert.Equal(pending, transaction.IsPending);
        }
    }
}
