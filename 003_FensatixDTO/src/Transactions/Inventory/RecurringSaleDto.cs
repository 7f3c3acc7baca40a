/*
 * Wraps a sale that is to be repeated, with counters for its cycles. It is a plain business
 * object, not a transaction.
 */
using Fensatix.Core.DTO.Base;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.DTO.Transactions.Inventory
{
    public class RecurringSaleDto : BusinessObject
    {
        public ISaleDto Sale { get; set; }
        public int Frequency { get; set; }
        public int CurrentNumber { get; set; }
        public int TotalNumber { get; set; } = -1;
        public int CycleTrackCount { get; set; }
        public bool IsActive { get; set; }

        public RecurringSaleDto()
        {

        }
        /// <summary>
        /// Only this constructor marks the entry active; the parameterless one leaves IsActive
        /// false.
        /// </summary>
        public RecurringSaleDto(ISaleDto sale, int createdBy)
        {
            Sale = sale;
            AssociatedUser = createdBy;
            IsActive = true;
        }
    }
}
