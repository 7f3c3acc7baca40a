using System.ComponentModel;
using Fensatix.Core.DTO.Base;

namespace Fensatix.Core.DTO.Imaging;

/// <summary>
/// A report on investigations carried out by the imaging unit.
/// </summary>
public interface IImagingReport : IBusinessObject, INotifyPropertyChanged
{
    /// <summary>
    /// The request this report answers; each report belongs to one request.
    /// </summary>
    IImagingRequest Request { get; set; }
    string Introduction { get; set; }
    string ImagingReportObservations { get; set; }
    string Conclusions { get; set; }
}
