using System.Threading.Tasks;

namespace MelveRo.NonUI_Classes
{
    /// <summary>
    /// A view that shows a long list one page at a time. Pages are 1-based.
    /// </summary>
    public interface ISupportPaging
    {
        int PageSize { get; set; }

        int PageNumber { get; set; }

        /// <summary>
        /// Decimal because it is the ceiling of a decimal quotient.
        /// </summary>
        decimal TotalPages { get; set; }

        /// <summary>
        /// Loads the given page; a page outside 1..TotalPages does nothing.
        /// </summary>
        Task GotoPageAsync(int newPageNumber);
    }
}
