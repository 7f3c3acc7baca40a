using System.Collections.Generic;
using System.ComponentModel;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Clinic;

#pragma warning disable CS1591

namespace Fensatix.Core.DTO.MedLab;

/// <summary>
/// Defines a request with its associated investigations.
/// </summary>
public interface ILabRequest : IBusinessObject, INotifyPropertyChanged
{
    /// <summary>
    /// The unique identiefier of the selected profile
    /// with a combination of the names of the prescribed
    /// invesigations.
    /// </summary>
    string LabNumber { get; set; }

    /// <summary>
    /// The clinical diagnosis for which the investigations
    /// are performed
    /// </summary>
    string ClinicalDiagnosis { get; set; }

    /// <summary>
    /// The prescribed investigations.
    /// </summary>
    List<IMedLabInvestigation> Investigations { get; set; }

    /// <summary>
    /// The patient the tests are to be carried out.
    /// </summary>
    IPatient Patient { get; set; }

    /// <summary>
    /// Reference for the result of this lab request.
    /// </summary>
    ILabResult? Result { get; set; }
}
