namespace Fensatix.Core.DTO.Transactions;

using System.Collections.Generic;
using System.Threading.Tasks;
using Base;
using InventoryManagement;

/// <summary>
/// Defines the properties of a copayer.
/// </summary>
public interface ICopayer : IBusinessObject, INamedBusinessObject, IInactivate
{
    /// <summary>
    /// Gets a list of ICopayable items which may be covered by this
    /// co-payer. This is a list of all items that have ever been sold or provided to
    /// clients under the current copayer. This may or may not include sundry information
    /// like whether the copayer covers more than one item which is covered by the
    /// existing cp-payer. This should not include iteems that have not been sold or
    /// provided to clients of the current cp-payer. The more granular information is
    /// provided by ICopayment (a copayment)
    /// </summary>
    List<ICopayment> ItemsCovered { get; }

    /// <summary>
    /// Gets the current balance of the co-payer. This value may be zero or positive but not negative.
    /// </summary>
    decimal CurrentBalance { get; }

    /// <summary>
    /// Gets or sets the opening balance for this copayer
    /// </summary>
    decimal OpeningBalance { get; set; }

    /// <summary>
    /// Determines the copayment made to a given item.
    /// </summary>
    /// <param name="item">The item to check if it is covered by the copayer</param>
    /// <returns>An ICopayment covering the item if found, otherwise null</returns>
    Task<ICopayment?> Covers(ISaleable item);
}
