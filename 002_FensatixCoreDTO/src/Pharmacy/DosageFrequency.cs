/*
 * Holds a dose count per day. It is parsed from prescription abbreviations or an hourly interval,
 * and printed back as an abbreviation or, through IFormattable, as an hourly interval. The string
 * constructor matches abbreviations case-insensitively and sets zero for anything it does not
 * recognise. Equality and hashing use only the count, and the TimesPerDay setter notifies only on
 * a real change.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Fensatix.Core.DTO.Pharmacy;

public class DosageFrequency : IDosageFrequency, IEquatable<DosageFrequency>, INotifyPropertyChanged, IFormattable
{
    private int timesPerDay;

    public int TimesPerDay
    {
        get => timesPerDay;
        set => SetProperty(value, ref timesPerDay);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public DosageFrequency(string standardNotation)
    {
        // TDS and TID both map to 3, and QDS and QID both map to 4. ToString prints only the TDS
        // and QDS forms, so "tid" comes back as "TDS".
        if (standardNotation.ToLower() == "od")
        {
            timesPerDay = 1;
            return;
        }
        if (standardNotation.ToLower() == "bd")
        {
            timesPerDay = 2;
            return;
        }
        if (standardNotation.ToLower() == "tds")
        {
            timesPerDay = 3;
            return;
        }
        if (standardNotation.ToLower() == "tid")
        {
            timesPerDay = 3;
            return;
        }
        if (standardNotation.ToLower() == "qds")
        {
            timesPerDay = 4;
            return;
        }
        if (standardNotation.ToLower() == "qid")
        {
            timesPerDay = 4;
            return;
        }
        // The number before the first 'h', in either case, is taken as the interval in hours and
        // divided into 24, so "6 hourly" gives 4 times a day. If that prefix is not a number, the
        // result is zero.
        if (standardNotation.Contains("hourly", StringComparison.OrdinalIgnoreCase) || standardNotation.Contains("hrly", StringComparison.OrdinalIgnoreCase))
        {
            // For "12hrly" the 'h' is at index 2, which leaves "12" and gives 2 times a day.
            // int.TryParse accepts surrounding spaces, so "6 hourly" also parses. The division
            // truncates, so "5 hourly" gives 4.
            if (int.TryParse(standardNotation.Remove(standardNotation.IndexOf("h", StringComparison.OrdinalIgnoreCase)), out int result))
            {
                timesPerDay = 24 / result;
                return;
            }

            timesPerDay = 0;
            return;
        }
        // Unrecognised text gives zero rather than an exception. DosageSchedule.FromString builds
        // its free-text schedules with a frequency made this way.
        timesPerDay = 0;
    }

    public DosageFrequency(int timesPerDay)
    {
        this.timesPerDay = timesPerDay;
    }

    public bool Equals(DosageFrequency? other) => other is not null && other.timesPerDay == timesPerDay;

    public override bool Equals(object? obj) => obj is DosageFrequency df && Equals(df);

    public override int GetHashCode() => timesPerDay.GetHashCode();

    /// <summary>
    /// Counts outside 1 to 4 print as "n times daily". The string constructor does not recognise
    /// that form and would read it back as zero.
    /// </summary>
    public override string ToString()
    {
        switch (timesPerDay)
        {
            case 1:
                return "OD";
            case 2:
                return "BD";
            case 3:
                return "TDS";
            case 4:
                return "QDS";
            default:
                return timesPerDay + " times daily";
        }
    }

    /// <summary>
    /// Compares through the static object.Equals, which boxes the value, so setting the same count
    /// raises no event and returns false.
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

    /// <summary>
    /// Any non-null format gives the hourly form unless the count is zero, using integer
    /// division: 3 times a day prints "8 Hourly" and 5 prints "4 Hourly".
    /// </summary>
    public string ToString(string? format, IFormatProvider? formatProvider)
    {
        if (format is null || timesPerDay == 0)
            return ToString();

        return 24 / timesPerDay + " Hourly";
    }
}
