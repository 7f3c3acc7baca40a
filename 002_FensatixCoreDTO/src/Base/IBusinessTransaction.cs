/*
 * Contract for transaction records: party, date, amount, location, type details, pending flag and
 * status, on top of the base object identity.
 */
using System;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core.DTO.Base
{
    public interface IBusinessTransaction : IBusinessObject
    {
        string Party { get; }
        DateTime TransactionDate { get; set; }
        decimal TotalAmount { get; set; }
        TransactionTypeInfo? TypeInfo { get; }
        string TypeName { get; }
        bool IsPending { get; }
        int LocationId { get; }
        string LocationName { get; }
        string TransactionStatus { get; }
    }
}
