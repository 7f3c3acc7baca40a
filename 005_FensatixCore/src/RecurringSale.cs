using Fensatix.Core.DTO.Base;

namespace Fensatix.Core
{
    /// <summary>
    /// Schedule for raising a sale again. A TotalNumber of -1 means no limit has been set.
    /// </summary>
    public class RecurringSale : BusinessObject
    {
        /// <summary>
        /// A schedule made for a sale starts active.
        /// </summary>
        public RecurringSale(ISale sale)
        {
            Sale = sale;
            IsActive = true;
        }

        /// <summary>
        /// The sale each new one is raised from.
        /// </summary>
        public ISale Sale { get; set; }

        public int Frequency { get; set; }

        /// <summary>
        /// How many sales have been raised so far.
        /// </summary>
        public int CurrentNumber { get; set; }

        public int TotalNumber { get; set; } = -1;

        public int CycleTrackCount { get; set; }

        public bool IsActive { get; set; }
    }
}
