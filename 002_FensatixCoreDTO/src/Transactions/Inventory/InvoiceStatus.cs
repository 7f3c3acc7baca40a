namespace Fensatix.Core.DTO.Transactions.Inventory;

/// <summary>
/// An invoice status can be any of the following:
/// </summary>
public enum InvoiceStatus
{
    /// <summary>
    /// Credit is kept apart from Unpaid, and Dispensed follows payment in the life of an invoice.
    /// </summary>
    Unpaid,
    Credit,
    Paid,
    Dispensed,
    Reprint,
    /// <summary>
    /// Partly paid, with the rest left as credit.
    /// </summary>
    PartPaid,
    /// <summary>
    /// Awaiting payment.
    /// </summary>
    Pending = Unpaid,
    CreditSale = Credit,
    /// <summary>
    /// Paid in full.
    /// </summary>
    Closed = Paid
}
