using System.ComponentModel;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Clinic;

namespace Fensatix.Core.DTO.Imaging;

/// <summary>
/// An imaging investigation requested for a patient, with attachments and a report that stays null
/// until written.
/// </summary>
public interface IImagingRequest : IBusinessObject, INotifyPropertyChanged
{
    IPatient Patient { get; set; }
    IApplicationUser RequestedBy { get; set; }        
    DateTime RequestDate { get; set; }
    IImaging Investigation { get; set; }
    BindingList<ImagingAttachment> Attachments { get; set; }
    IImagingReport? Report { get; set; }
    /// <summary>
    /// Accepts null or an empty set of attachments; the outcome comes back as a FensatixResponse.
    /// </summary>
    Task<FensatixResponse> AddAttachments(IEnumerable<ImagingAttachment>? attachments);
}
