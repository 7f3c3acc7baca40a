/*
 * Describes one condition a drug is used for, optionally with a dose and an age. FromString parses
 * it from "condition; dose; age" text, delegating the dose and age parts to their own parsers.
 * Condition, dose and age notify through SetProperty when changed, and ToString shows only the
 * condition.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Fensatix.Core.DTO.Clinic;

namespace Fensatix.Core.DTO.Pharmacy;

public class DrugIndicationDto : IIndication, IEquatable<DrugIndicationDto>, INotifyPropertyChanged
{
    private string condition;
    private DrugDosageDto? drugDose;

    public string Condition
    {
        get => condition!;
        set => SetProperty(value, ref condition);
    }

    public DrugDosageDto? Dosage
    {
        get => drugDose;
        set => SetProperty(value, ref drugDose);
    }


    /// <summary>
    /// Each indication starts with this default age unless FromString gets a third part or the Age
    /// setter replaces it.
    /// </summary>
    private AgeDto age = new("Adult", 18, 0, 0, 0);
    
    public AgeDto Age
    {
        get => age;
        set => SetProperty(value, ref age);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public DrugIndicationDto(string condition, DrugDosageDto? drugDose = null)
    {
        this.condition = condition;
        this.drugDose = drugDose;
    }

    /// <summary>
    /// A single part keeps the whole input, untrimmed, as the condition. With two or three parts
    /// each one is trimmed, and the dose stays null when DrugDosageDto.FromString fails. "Pain; 500
    /// mg" gives condition "Pain" and a 500 mg dose. More than three parts return null.
    /// </summary>
    public static DrugIndicationDto? FromString(string indicationSeparatedBySemicolon)
    {
        var split = indicationSeparatedBySemicolon.Split(';', StringSplitOptions.TrimEntries);
        if (split.Length == 1)
        {
            return new DrugIndicationDto(indicationSeparatedBySemicolon);
        }
        if (split.Length == 2)
        {
            string condition = split[0];
            var dosage = DrugDosageDto.FromString(split[1]);
            return new DrugIndicationDto(condition, dosage);
        }
        if (split.Length == 3)
        {
            string condition = split[0];
            var dosage = DrugDosageDto.FromString(split[1]);
            var age = AgeDto.FromString(split[2]);
            return new DrugIndicationDto(condition, dosage) { Age = age };
        }
        return null;
    }

    /// <summary>
    /// The dose is compared with ==, and DrugDosageDto declares no such operator. Two separately
    /// parsed doses with equal values therefore count as different here.
    /// </summary>
    public bool Equals(DrugIndicationDto? other) =>
        other is not null
        && other.condition == condition
        && other.drugDose == drugDose
        && other.age == age;

    public override bool Equals(object? obj) => obj is DrugIndicationDto did && Equals(did);

    /// <summary>
    /// The age is left out of the hash. Objects that are equal still hash alike, because they share
    /// condition and dose.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(condition.GetHashCode(), drugDose?.GetHashCode());

    public override string ToString() => condition;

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
