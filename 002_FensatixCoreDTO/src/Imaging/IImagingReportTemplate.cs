using System.ComponentModel;
using Fensatix.Core.DTO.InventoryManagement;

namespace Fensatix.Core.DTO.Imaging;

/// <summary>
/// A reusable layout from which imaging reports are filled; every member may be null.
/// </summary>
public interface IImagingReportTemplate
{
    /// <summary>
    /// The name of this template.
    /// </summary>
    string? Name { get; set; }

    /// <summary>
    /// The title for this radiology template. Note that they are not really titles, because
    /// we expect only one patient to take a radiology. This may however be regarded as a
    /// title for the entire body of the radiology report.
    /// </summary>
    string? Introduction { get; set; }

    /// <summary>
    /// A list of conclusions that may be fired off to the final report.
    /// </summary>
    BindingList<string?> Conclusions { get; set; }

    /// <summary>
    /// A list of imaging observations to be firedd off to the final report.
    /// </summary>
    BindingList<IImagingReportObservation>? ImagingReportObservations { get; set; }
}
