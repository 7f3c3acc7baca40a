/*
 * Holds a course length as a whole number of days and converts it to and from a count-over-period
 * notation, counting a week as 7 days and a month as 28. FromStandardNotation turns the text into
 * days, and ToString picks the period back from the day count. Equality and hashing use only the
 * day count, and the TotalDays setter raises PropertyChanged only when the value really changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Fensatix.Core.DTO.Pharmacy;

public class DosageDuration : IDosageDuration, IEquatable<DosageDuration>, INotifyPropertyChanged
{
    private int totalDays;

    public int TotalDays
    {
        get => totalDays;
        set => SetProperty(value, ref totalDays);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public DosageDuration(int totalDays)
    {
        this.totalDays = totalDays;
    }

    /// <summary>
    /// Only the first two parts around '/' are read, so "3/52/1" gives 21 days. Text without '/'
    /// gives zero days rather than null. A non-numeric part or a period other than 7, 52 or 12
    /// returns null.
    /// </summary>
    public static DosageDuration? FromStandardNotation(string standardNotation)
    {
        if (standardNotation.Contains('/', StringComparison.OrdinalIgnoreCase))
        {
            var scheduleSplit = standardNotation.Split('/');

            if (!int.TryParse(scheduleSplit[0], out int frequency))
                return null;

            if (!int.TryParse(scheduleSplit[1], out int demominator))
                return null;

            switch (demominator)
            {
                case 7:
                    return new DosageDuration(frequency);
                case 52:
                    return new DosageDuration(frequency * 7);
                case 12:
                    return new DosageDuration(frequency * 28);
                default:
                    return null;
            }
        }

        return new DosageDuration(0);
    }

    public bool Equals(DosageDuration? other) => other is not null && other.totalDays == totalDays;

    public override bool Equals(object? obj) => obj is DosageDuration dd && Equals(dd);

    public override int GetHashCode() => totalDays.GetHashCode();

    /// <summary>
    /// Integer division drops remainders, so 10 days prints "1/52" and 40 days prints "1/12".
    /// Parsing those back gives 7 and 28 days.
    /// </summary>
    public override string ToString()
    {
        if (totalDays <= 7)
            return totalDays + "/7";

        if (totalDays < 28)
            return (totalDays / 7) + "/52";

        return (totalDays / 28) + "/12";
    }

    /// <summary>
    /// Uses the static object.Equals, so an equal value is neither stored nor announced, and the
    /// method returns false.
    /// </summary>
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
