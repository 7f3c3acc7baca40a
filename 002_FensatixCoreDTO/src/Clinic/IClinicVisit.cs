/*
 * Describes one clinic visit for a patient and clinic, holding vital signs, complaints, diagnoses
 * and drug, imaging and lab orders in BindingLists that raise change events for bound views.
 */
using System.ComponentModel;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Imaging;
using Fensatix.Core.DTO.MedLab;
using Fensatix.Core.DTO.Pharmacy;

namespace Fensatix.Core.DTO.Clinic;

public interface IClinicVisit : IBusinessObject, INotifyPropertyChanged
{
    IPatient Patient { get; }
    IClinic Clinic { get; }
    string Intro { get; set; }
    string Prognosis { get; set; }
    /// <summary>
    /// These lists are get-only through this interface, so callers change them in place rather than
    /// replacing them.
    /// </summary>
    BindingList<IVitalSign> VitalSigns { get; }
    BindingList<ISymptom> Complaints { get; }
    BindingList<IDiagnosis> Assessment { get; }

    BindingList<IPatientDrug> Drugs { get; }
    BindingList<IPatientImaging> Imaging { get; }
    BindingList<IPatientLab> LabTests { get; }

    /// <summary>
    /// Notes and prognosis are saved separately, each reporting its outcome through a FensatixResponse.
    /// </summary>
    Task<FensatixResponse> UpdateNotesAsync();
    Task<FensatixResponse> UpdatePrognosisAsync();
}
