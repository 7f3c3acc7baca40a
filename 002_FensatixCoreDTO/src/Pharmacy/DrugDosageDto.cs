/*
 * Holds a drug dose as a decimal amount and a unit text, parsed from forms such as "500 mg",
 * "500mg" or a bare number. Equality and hashing use both amount and unit, and ToString joins them
 * with no space. The setters notify only when the value changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Fensatix.Core.DTO.Pharmacy;

public class DrugDosageDto : IDrugDose, IEquatable<DrugDosageDto>, INotifyPropertyChanged
{
    private decimal amount;
    private string unit;

    public decimal Amount
    {
        get => amount;
        set => SetProperty(value, ref amount);
    }

    public string Unit
    {
        get => unit;
        set => SetProperty(value, ref unit);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public DrugDosageDto(decimal amount, string unit)
    {
        this.amount = amount;
        this.unit = unit;
    }

    public static DrugDosageDto? FromString(string dosageSeparatedBySpace)
    {
        if (dosageSeparatedBySpace.Contains(' '))
        {
            // Split() with no arguments splits on each whitespace character without merging runs.
            // "500  mg" with two spaces therefore gives three parts and returns null.
            var split = dosageSeparatedBySpace.Split();

            if(split.Length!=2)
                return null;

            if (!decimal.TryParse(split[0], out decimal result))
                return null;

            return new DrugDosageDto(result, split[1]);
        }
        else
        {
            // The first character that is not a digit or dot marks where the unit begins. "2.5ml"
            // splits at index 3 into 2.5 and "ml". When every character is a digit or dot,
            // FirstOrDefault returns '\0' and IndexOf then reports -1.
            char[] nos = ['0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '.'];
            var firstAlpha = dosageSeparatedBySpace.ToCharArray().FirstOrDefault(x => !nos.Contains(x));
            var firstAlphaIndex = dosageSeparatedBySpace.IndexOf(firstAlpha);
            // Index 0 means the text starts with something other than a digit or dot, such as
            // "mg5" or "-5mg", and the method returns null.
            if (firstAlphaIndex != -1 && firstAlphaIndex != 0)
            {
                var unit = dosageSeparatedBySpace.Substring(firstAlphaIndex);
                // When the leading digits and dots are not a valid number, such as "1.2.3mg",
                // null is returned, as in the spaced form.
                if (!decimal.TryParse(dosageSeparatedBySpace.Remove(firstAlphaIndex), out decimal prefixAmount))
                    return null;
                return new DrugDosageDto(prefixAmount, unit);
            }
            else if (firstAlphaIndex == -1)
            {
                if (!decimal.TryParse(dosageSeparatedBySpace, out decimal bareAmount))
                    return null;
                // A bare number such as "2" gets the unit "Unit(s)".
                return new DrugDosageDto(bareAmount, "Unit(s)");
            }
            return null;
        }
    }

    public bool Equals(DrugDosageDto? other) => 
        other is not null 
        && other.amount == amount
        && other.unit == unit;

    public override bool Equals(object? obj) => obj is DrugDosageDto ddd && Equals(ddd);

    public override int GetHashCode() => HashCode.Combine(amount.GetHashCode(), unit.GetHashCode());

    /// <summary>
    /// 500 with unit "mg" prints "500mg", which FromString reads back to the same amount and unit.
    /// </summary>
    public override string ToString() => amount.ToString() + unit;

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
