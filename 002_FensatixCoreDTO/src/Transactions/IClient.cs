namespace Fensatix.Core.DTO.Transactions;

using Base;

/// <summary>
/// Defines the properties of a client.
/// </summary>
public interface IClient : IBusinessObject, INamedBusinessObject, IPerson, IInactivate
{
    /// <summary>
    /// Gets or sets the unique identifier of the current co-payer.
    /// A copayer is a person or organisation who may be prepared to
    /// partially pay for? a patient. Note: it is preferred that clients
    /// or patients are unique despite the copayers being susceptible to
    /// replication
    /// </summary>
    int? CopayerId { get; set; }

    /// <summary>
    /// Gets or sets the name of the copayer to which this client
    /// is attached.
    /// </summary>
    string CopayerName { get; set; }

    /// <summary>
    /// Gets or sets the opening information related to this client. 
    /// </summary>
    decimal OpeningBalance { get; set; }

    /// <summary>
    /// Gets or sets the current financial situtation for the client. That is
    /// balance of an unpaid item outstanding for the client. The value can be
    /// both negative or positive, where a positive value signifies a debt and a
    /// negative value a prepaid value.
    /// </summary>
    decimal CurrentBalance { get; set; }

    /// <summary>
    /// Gets or sets the amount of credit which a client is allowed to
    /// reach.
    /// </summary>
    decimal CreditLimit { get; set; }

    /// <summary>
    /// Invokes a shallow copy op ration on the current object. A shallow copy is
    /// the default form of copying in the C# paradigm for generating copies of objects.
    /// </summary>
    /// <returns>A csopy of the existing object which defers from the original object hence reference
    /// equality must be used in checking for distix and indistinct objects.</returns>
    IClient? ShallowCopy();

    /// <summary>
    /// Gets the last visit of the client to provide a service.
    /// </summary>
    DateTime LastVisit { get; }
}
