/*
 * Abstract base for transaction records. It adds session, date, location, amount and type details
 * to BusinessObject, and each subclass supplies the party, type name, pending flag and status.
 */
using System;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core.DTO.Base
{
    public abstract class BusinessTransaction : BusinessObject, IBusinessTransaction
    {
        public abstract string Party { get; }
        public int SessionId { get; set; }
        public DateTime TransactionDate { get; set; }
        public int LocationId { get; set; }
        /// <summary>
        /// Starts as an empty string, so a freshly built transaction reports an empty location name
        /// rather than null.
        /// </summary>
        public string LocationName { get; set; } = "";
        public virtual decimal TotalAmount { get; set; }
        public abstract string TypeName { get; }
        public abstract bool IsPending { get; }
        public TransactionTypeInfo? TypeInfo { get; set; }
        public abstract string TransactionStatus { get; }


        protected BusinessTransaction()
        {
        }

    }

}
