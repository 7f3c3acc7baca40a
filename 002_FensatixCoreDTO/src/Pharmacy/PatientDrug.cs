/*
 * Records one prescribed drug for a patient: dosage form, drug, dose and schedule, plus IDs for
 * the record, patient, visit and prescriber, a creation time and status flags. GetTotalDrugAmount
 * multiplies the dose by the schedule's total dose count. Equality means two things: against
 * another PatientDrug it compares the four prescription parts, and against any other IPatientDrug
 * it compares only the ID. The mapped properties notify on change through SetProperty.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Fensatix.Core.DTO.Pharmacy;

public class PatientDrug : IPatientDrug, IEquatable<IPatientDrug>, 
    IFormattable, INotifyPropertyChanged, IEquatable<PatientDrug>
{
    private int id;
    private string dosageForm;
    private IDrug drug;
    private IDrugDose dose;
    private IDosageSchedule dosageSchedule;
    private DateTime created;
    private int patientID;
    private int visitID;
    private int prescribedBy;

    public int ID
    {
        get => id;
        set => SetProperty(value, ref id);
    }

    public string DosageForm
    {
        get => dosageForm;
        set => SetProperty(value, ref dosageForm);
    }

    public IDrug Drug
    {
        get => drug;
        set => SetProperty(value, ref drug);
    }

    public IDrugDose Dose
    {
        get => dose;
        set => SetProperty(value, ref dose);
    }

    public IDosageSchedule DosageSchedule
    {
        get => dosageSchedule;
        set => SetProperty(value, ref dosageSchedule);
    }

    public DateTime Created
    {
        get => created;
        set => SetProperty(value, ref created);
    }

    public int PatientID
    {
        get => patientID;
        set => SetProperty(value, ref patientID);
    }

    public int VisitID
    {
        get => visitID;
        set => SetProperty(value, ref visitID);
    }

    public int PrescribedBy
    {
        get => prescribedBy;
        set => SetProperty(value, ref prescribedBy);
    }

    /// <summary>
    /// Builds a new value on each read. A 500 mg dose with a BD x 5/7 schedule gives 500 × 10 =
    /// 5000 mg.
    /// </summary>
    public IDrugDose GetTotalDrugAmount => new DrugDosageDto(dose.Amount * dosageSchedule.GetTotalDoses(), dose.Unit);

    /// <summary>
    /// The status flags are plain auto-properties and raise no PropertyChanged.
    /// </summary>
    public bool IsDispensed { get; set; }

    public bool IsServing { get; set; }
    public bool IsServed { get; set; }
    public bool IsDiscontinued { get; set; }

    public event PropertyChangedEventHandler? PropertyChanged;

    public PatientDrug(string dosageForm, IDrug drug, IDrugDose dose, IDosageSchedule dosageSchedule)
    {
        this.dosageForm = dosageForm;
        this.drug = drug;
        this.dose = dose;
        this.dosageSchedule = dosageSchedule;
    }

    /// <summary>
    /// The parts are interface-typed, so == compares references. Equal values held in different
    /// objects do not match.
    /// </summary>
    public bool Equals(PatientDrug? other) =>
        other is not null
        && other.dosageForm == dosageForm
        && other.drug == drug
        && other.dose == dose
        && other.dosageSchedule == dosageSchedule;

    /// <summary>
    /// A PatientDrug argument always gets the content comparison, even though it is also an
    /// IPatientDrug. Only other IPatientDrug types fall back to comparing IDs.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj is PatientDrug pd)
        {
            return Equals(pd);
        }
        else if (obj is IPatientDrug ipd)
        {
            return Equals(ipd);
        }
        return false;
    }

    public override int GetHashCode() => 
        HashCode.Combine(dosageForm.GetHashCode(), drug.GetHashCode(), dose.GetHashCode(), dosageSchedule.GetHashCode());

    public override string ToString()
    {
        return dosageForm + " " + drug.ToString() + " " + dose.ToString() + " " + dosageSchedule.ToString();
    }

    protected bool SetProperty<T>(T value, ref T storage, [CallerMemberName] string propertyName = "")
    {
        if (Equals(storage, value))
            return false;

        storage = value;
        NotifyPropertyChanged(propertyName);
        return true;
    }

    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Ignores the format and provider and returns the same text as ToString().
    /// </summary>
    public string ToString(string? format, IFormatProvider? formatProvider)
    {
        return ToString();
    }

    /// <summary>
    /// Compares IDs only, so two records whose ID was never set both hold 0 and compare equal.
    /// </summary>
    public bool Equals(IPatientDrug? other) => other is not null && other.ID == id;
}
