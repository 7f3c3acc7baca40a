using System.ComponentModel;

namespace Fensatix.Core.StockTaking
{
    /// <summary>
    /// A stock take: the lines counted on a stock date, who took part, and the value of the stock
    /// at cost and at selling price.
    /// </summary>
    public class StockTakeDocument
    {
        public int ID { get; set; }

        /// <summary>
        /// The day the stock was counted.
        /// </summary>
        public DateTime StockDate { get; set; } = DateTime.Today;

        /// <summary>
        /// When the document was drawn up.
        /// </summary>
        public DateTime DocumentDate { get; set; } = DateTime.Now;

        public decimal TotalValueAtCost { get; set; }

        public decimal TotalValueAtSale { get; set; }

        public ApplicationUser CreatedBy { get; set; } = null!;

        public BindingList<StockItem> Items { get; } = new();

        public BindingList<ApplicationUser> Participants { get; } = new();
    }
}
