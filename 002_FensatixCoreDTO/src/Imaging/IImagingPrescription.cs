/*
 * Groups imaging items requested together on one date; the prescriber and visit may both be null.
 */
using System.ComponentModel;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Clinic;

namespace Fensatix.Core.DTO.Imaging;

public interface IImagingPrescription
{
    DateTime Date { get; set; }
    IApplicationUser? Prescriber { get; }
    IClinicVisit? Visit { get; set; }
    BindingList<IPatientImaging> Imagings { get; set; }
}
