/*
 * Keeps the state shared by inventory transactions (a note, other charges, a document discount and
 * cart lines) and recomputes TotalAmount from them in two handlers. CartItem_PropertyChanged calls
 * the virtual Cartitems_CollectionChanged, so a subclass that overrides only the collection
 * handler changes the rule for both. FindMatchesAsync ranks ISaleable items against a query string
 * by tiered scores.
 */
using System.ComponentModel;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.InventoryManagement;
using Fensatix.DTO.Base;

namespace Fensatix.DTO.Transactions.Inventory
{
    public abstract class InventoryTransactionDto: BusinessTransaction,IInventoryTransactionDto
    {

        public string Note { get; set; }
        public decimal OtherCharges { get; set; }
        public decimal Discount { get; set; }
        /// <summary>
        /// A document discount of 5 with line discounts of 2 and 3 gives 10.
        /// </summary>
        public decimal CumulativeDiscountAllowed => Discount + CartItems.Sum(x => x.TotalDiscount);

        public override decimal TotalAmount { get; set; }
        public List<CartItemDTO> CartItems { get; set; } = [];
        protected InventoryTransactionDto()
        {

        }

        /// <summary>
        /// Overrides must accept a null e, because CartItem_PropertyChanged passes null! here.
        /// Under the base rule, line totals of 40 and 60 with other charges of 5 and a discount of
        /// 10 give 95.
        /// </summary>
        public virtual void Cartitems_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {

            TotalAmount = CartItems.Select(x => x.LineTotal).Sum() + OtherCharges - Discount;
        }

        public virtual void CartItem_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // A changed line totals by the same rule as an added or removed one, so the types that
            // total on cost (purchases, orders, store vouchers, requisitions) stay on cost.
            Cartitems_CollectionChanged(sender, null!);
        }

        /// <summary>
        /// The first tier that matches sets the score. For the query "pen", "Blue Pen" scores 90 as
        /// a whole word, "Pencil Case" scores 85 as a prefix and "Sharpener" scores 80 by
        /// containment. All the work runs synchronously before the finished task is returned.
        /// </summary>
        public static Task<List<ISaleableResultItem>> FindMatchesAsync(List<ISaleable> list, string query, int numberOfItemsToReturn = -1)
        {
            var resultSet = new List<ISaleableResultItem>();
            foreach (var obj in list)
            {
                if (obj.ToString().ToLower() == query.ToLower())
                {
                    resultSet.Add(new(obj, 100));
                    continue;
                }
                if (obj.ToString().Split().Any(x => x.ToLower() == query.ToLower()))

                {
                    resultSet.Add(new(obj, 90));
                    continue;
                }
                var split = obj.ToString().Split();
                if (split.Any(x => x.StartsWith(query, StringComparison.OrdinalIgnoreCase) ||
                                   x.EndsWith(query, StringComparison.OrdinalIgnoreCase)))
                {
                    resultSet.Add(new ISaleableResultItem(obj, 85));
                    continue;
                }
                if (obj.ToString().Contains(query, StringComparison.OrdinalIgnoreCase) ||
                    query.Contains(obj.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    resultSet.Add(new ISaleableResultItem(obj, 80)); // Slightly lower score for Contains
                    continue;
                }

                // Try matching character by character
                var chars = query.ToCharArray();
                // Each query character found in the text adds an equal share of 70. For "pen"
                // against "Tape", p and e match, giving about 46.67. An empty query never reaches
                // this point, because the checks above already score it 85 or more.
                double scorePerChar = 1.0 / chars.Length * 70; // Up to 70% of score
                ISaleableResultItem partialMatch = new(obj, 0);
                for (var i = 0; i < chars.Length; i++)
                {
                    if (obj.ToString().Contains(chars[i], StringComparison.OrdinalIgnoreCase))
                    {
                        partialMatch.Item = obj;
                        partialMatch.Score += scorePerChar;
                        chars.SetValue(null, i);
                    }
                }
                if (partialMatch.Score > 0)
                {
                    resultSet.Add(partialMatch);
                }
            }

            // A value of -1 returns every match. Any other count is passed to Take, so 0 returns
            // an empty list.
            return numberOfItemsToReturn == -1
                ? Task.FromResult(resultSet.OrderByDescending(x => x.Score).ToList()) :
                Task.FromResult(resultSet.OrderByDescending(x => x.Score).Take(numberOfItemsToReturn).ToList());
        }
    }

    public class ISaleableResultItem(ISaleable item, double score)
    {

        public ISaleable Item { get; set; } = item;
        public double Score { get; set; } = score;
    }
}
