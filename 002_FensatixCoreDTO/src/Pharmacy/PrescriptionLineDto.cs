/*
 * Holds one prescription template line: dosage form, drug, dose and schedule. A static list holds
 * every such line, read from a tab-separated text file the first time the type is used. Each row
 * is parsed with DrugDosageDto.FromString and DosageSchedule.FromString, and its optional
 * comma-separated indications are added to the drug. Instances compare by their four parts and
 * notify on property changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Fensatix.Core.DTO.Pharmacy;

public class PrescriptionLineDto : IEquatable<PrescriptionLineDto>, INotifyPropertyChanged
{
    private string dosageForm;
    private DrugDto drug;
    private DrugDosageDto dose;
    private IDosageSchedule dosageSchedule;
    /// <summary>
    /// Same calculation as PatientDrug.GetTotalDrugAmount, returning a new value on each read.
    /// </summary>
    public IDrugDose GetTotalDrugAmount => new DrugDosageDto(dose.Amount * (decimal)dosageSchedule.GetTotalDoses(), dose.Unit);

    public string DosageForm
    {
        get => dosageForm;
        set => SetProperty(value, ref dosageForm);
    }

    public DrugDto Drug
    {
        get => drug;
        set => SetProperty(value, ref drug);
    }

    public DrugDosageDto Dose
    {
        get => dose;
        set => SetProperty(value, ref dose);
    }

    public IDosageSchedule DosageSchedule
    {
        get => dosageSchedule;
        set => SetProperty(value, ref dosageSchedule);
    }

    public bool IsDispensed { get; set; }

    public bool IsServing { get; set; }
    public bool IsServed { get; set; }
    public bool IsDiscontinued { get; set; }

    /// <summary>
    /// One list shared by all instances and filled once by the static constructor. Callers get the
    /// list itself, so any change to it is seen everywhere.
    /// </summary>
    private static List<PrescriptionLineDto> suggestions;
    public static List<PrescriptionLineDto> Suggestions => suggestions;

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Runs once, before the first use of the type, and the relative file name resolves against the
    /// process's current directory. If the file is missing or a row has fewer than four
    /// tab-separated columns, the exception surfaces as a TypeInitializationException. The type
    /// then stays unusable for the rest of the process.
    /// </summary>
    static PrescriptionLineDto()
    {
        suggestions = [];

        if (suggestions.Any())
        {
            return;
        }

        var sr = new StreamReader("prescriptionlines.txt");
        string prescriptionLines = sr.ReadToEnd();

        // Trimming after splitting on '\n' also strips a trailing '\r', so either line ending
        // works, and blank lines are dropped.
        var linesSeperatedByNewline = prescriptionLines.Split('\n', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
        foreach (var pl in linesSeperatedByNewline)
        {
            var split = pl.Split('\t');

            // Columns are read by position: 0 is the dosage form, 1 goes to DrugDto, 2 is the dose
            // text, 3 is the schedule text and 4 holds optional indications.
            var drug = new DrugDto(split[1], null);

            if (split.Length > 4 && !string.IsNullOrWhiteSpace(split[4]))
            {
                // Commas split without trimming, so "Pain, Fever" keeps the leading space in "
                // Fever". Each indication gets only a condition and the default age.
                var indications = split[4].Split(',');
                foreach (var indication in indications)
                {
                    drug.Indications.Add(new DrugIndicationDto(indication));
                }
            }

            // The name Pharmacy.DosageSchedule is qualified because this class's DosageSchedule
            // property hides the type name here. A row "Tablet, Paracetamol, 500mg, QDS x 3/7"
            // (tab-separated) gives a 500 mg dose and 4 × 3 = 12 doses.
            suggestions.Add(new PrescriptionLineDto(split[0], drug, DrugDosageDto.FromString(split[2])!, Pharmacy.DosageSchedule.FromString(split[3])!));
        }
    }

    public PrescriptionLineDto(string dosageForm, DrugDto drug, DrugDosageDto dose, IDosageSchedule dosageSchedule)
    {
        this.dosageForm = dosageForm;
        this.drug = drug;
        this.dose = dose;
        this.dosageSchedule = dosageSchedule;
    }

    /// <summary>
    /// The dose and schedule are compared by reference with ==. A line parsed again from the same
    /// text therefore does not equal the stored suggestion.
    /// </summary>
    public bool Equals(PrescriptionLineDto? other) =>
        other is not null
        && other.dosageForm == dosageForm
        && other.drug == drug
        && other.dose == dose
        && other.dosageSchedule == dosageSchedule;

    public override bool Equals(object? obj) => obj is PrescriptionLineDto pld && Equals(pld);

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
}
