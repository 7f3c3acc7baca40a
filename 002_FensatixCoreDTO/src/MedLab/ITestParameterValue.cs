namespace Fensatix.Core.DTO.MedLab;

using Base;
using Clinic;

/// <summary>
/// A test parameter must be identified by a dedicated identity. Hence its
/// separation.
/// </summary>
public interface ITestParameterValue : INamedBusinessObject
{
    /// <summary>
    /// Gets or sets the normal reference value of this test value.
    /// </summary>
    string ReferenceValue { get; set; }

    /// <summary>
    /// A deep copy of this object.
    /// </summary>
    /// <returns>A deep copy of this object.</returns>
    ITestParameterValue? DeepCopy();
}
