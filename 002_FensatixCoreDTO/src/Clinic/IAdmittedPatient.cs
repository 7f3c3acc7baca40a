/*
 * Records one hospital admission, tying a patient to the admitting clinician, notes and ward.
 */
namespace Fensatix.Core.DTO.Clinic
{
    public interface IAdmittedPatient
    {
        IPatient Patient { get; set; }
        IClinician AdmittingClinician { get; }
        string AdmissionNotes { get; set; }
        IWard Ward { get; }
        int AdmissionID { get; set; }
    }
}
