namespace Fensatix.Core.DTO.Transactions;

using Base;

/// <summary>
/// A return type for all supplier data. Suppliers are organizations or individuals who provide the hospital
/// with products. 
/// </summary>
public interface ISupplier : IBusinessObject, INamedBusinessObject, IPerson, IInactivate
{
    /// <summary>
    /// Gets or sets the opening information related to this supplier. 
    /// </summary>
    decimal OpeningBalance { get; set; }

    /// <summary>
    /// Gets or sets the current financial situtation for the supplier. That is
    /// balance of an unpaid item outstanding for the supplier. The value can be
    /// both negative or positive, where a positive value signifies a debt and a
    /// negative value a prepaid value.
    /// </summary>
    decimal CurrentBalance { get; set; }


    /// <summary>
    /// Invokes the shallow copy operation on the current object. A shallowcopy is the default form
    /// of copying in the C# paradigm for generating copies of objects.
    /// </summary>
    /// <returns>A copy of the existing object which defers from the original instnace hence referebce equality must
    /// be used in checking for distinct and indistinct objects.</returns>
    ISupplier? ShallowCopy();
}
