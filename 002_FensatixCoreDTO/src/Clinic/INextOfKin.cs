namespace Fensatix.Core.DTO.Clinic;

using System.ComponentModel;
using Base;

/// <summary>
/// Defines a next of kin for a patient.
/// </summary>
public interface INextOfKin : IBusinessObject, INotifyPropertyChanged, IPerson
{
    /// <summary>
    /// Gets or sets the relationship of the next of kin with the patient.
    /// </summary>
    public string Relationship { get; set; }
}
