using System.ComponentModel;
using Fensatix.Core.DTO.Base;

namespace Fensatix.Core.DTO.Imaging;

/// <summary>
/// Defines a list of imaging modalities performed around the hospital.
/// </summary>
public interface IImaging : INamedBusinessObject, IBusinessObject, 
    INotifyPropertyChanged
{
    /// <summary>
    /// These three text fields match those of IImagingReport, so a report can be seeded from the
    /// modality.
    /// </summary>
    public string Introduction { get; set; }
    public string Conclusions { get; set; }
    public string ImagingReportObservations { get; set; }
}
