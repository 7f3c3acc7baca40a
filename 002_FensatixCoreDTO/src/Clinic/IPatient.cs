using System.ComponentModel;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Imaging;
using Fensatix.Core.DTO.MedLab;
using Fensatix.Core.DTO.Pharmacy;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core.DTO.Clinic;

/// <summary>
/// A client who receives care; beyond profile data it carries admission, discharge and loaders for
/// visit history, drugs, labs, imaging and active diagnoses.
/// </summary>
public interface IPatient : IClient, INotifyPropertyChanged
{
    /// <summary>
    /// Gets or sets the age and date of birth of this patient. Patients date of births must be kept private due to 
    /// privacy concernt
    /// </summary>
    AgeDto Age { get; set; }

    /// <summary>
    /// The sex of the patient; take only either Male or Female.
    /// </summary>
    string Sex { get; set; }

    /// <summary>
    /// Unique identifiers for the patient. Any unique identifier must be unique not only in form, i.e.
    /// the data type of the unique identifier, but also in value, i.e. the unique identifier itself.
    /// </summary>
    List<UniqueID> UniqueIdentifiers { get; set; }

    /// <summary>
    /// Name of the patient's next of kin.
    /// </summary>
    string NextOfKinName { get; set; }

    /// <summary>
    /// Address of the patient's next of kin.
    /// </summary>
    string NextOfKinAddress { get; set; }

    /// <summary>
    /// Relationship of the patient's next of kin with the paitent.
    /// </summary>
    string NextOfKinRelationship { get; set; }

    /// <summary>
    /// Phone number of the patient's next of kin.
    /// </summary>
    string NextOfKinPhone { get; set; }
        
    /// <summary>
    /// The bloodgroup type of this patient,
    /// The valid kinds are: A, B, AB, and O
    /// These kinds can also have Rh+ or Rh- attributes
    /// Hence another property
    /// </summary>
    string BloodGroup { get; set; }

    /// <summary>
    /// An AA (AS), AS, AC (AA) or SC, SA (AS) or... type
    /// </summary>
    string Genotype { get; set; }

    /// <summary>
    /// Determines whether the patient is in-bed (in patient)
    /// or out-patient
    /// </summary>
    PatientType PatientType { get; set; }

    /// <summary>
    /// The clinician responsible for this patient.
    /// It is critical that a patient is assigned to a single
    /// clinician (at least session by session)
    /// </summary>
    IClinician? Clinician { get; set; }

    /// <summary>
    /// A refernce to the application user that created this patient
    /// </summary>
    IApplicationUser? CreatedBy { get; }

    /// <summary>
    /// Admit a patient into the hospital.
    /// </summary>
    /// <param name="visit">The visit to attach this hospitalization to.</param>
    /// <param name="admissionNotes">Admission notes</param>
    /// <param name="admittingClinician">The clinician attending to the case.</param>
    /// <param name="ward">The ward into which to admit the patient.</param>
    /// <returns>The outcome of the admission.</returns>
    Task<FensatixResponse> AdmitAsync(IClinicVisit visit, string admissionNotes, IClinician admittingClinician, IWard ward);

    /// <summary>
    /// Discharge the patient
    /// </summary>
    /// <returns>The outcome of the discharge.</returns>
    Task<FensatixResponse> DischargeAsync();

    /// <summary>
    /// Returned as a BindingList so the caller can bind the visit history to a view directly.
    /// </summary>
    Task<BindingList<IClinicVisit>> GetClinicVisitsAsync();

    /// <summary>
    /// Each loader here is asynchronous and returns data fetched on demand rather than held on the
    /// patient.
    /// </summary>
    Task<IEnumerable<IPatientDrug>> GetDrugsAsync();

    /// <summary>
    /// A single chart per patient, holding all of its charted medications.
    /// </summary>
    Task<IMedicationChart> GetMedicationChartAsync();

    Task<IEnumerable<IPatientLab>> GetLabsAsync();

    Task<IEnumerable<IPatientImaging>> GetImagingAsync();

    /// <summary>
    /// Only diagnoses not marked IsInactive are expected here, going by the name.
    /// </summary>
    Task<IEnumerable<IDiagnosis>> GetActiveDiagnosesAsync();

    /// <summary>
    /// Refresh the patient profile.
    /// </summary>
    /// <returns>Nothing</returns>
    Task RefreshAsync();
}
