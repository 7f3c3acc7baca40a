/*
 * Pairs a daily frequency with a course duration and parses the text forms "STAT", "PRN",
 * "frequency x duration" or free text into that pair. STAT and PRN become one dose for one day,
 * with a flag that only changes ToString. Free text keeps the original string for display, with
 * zero frequency and zero days. GetTotalDoses multiplies the two parts, and equality and hashing
 * compare only those parts, so the flags and custom text play no part.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Fensatix.Core.DTO.Pharmacy;

public class DosageSchedule : IDosageSchedule, IEquatable<DosageSchedule>, INotifyPropertyChanged
{
    /// <summary>
    /// These are set only by the object initialisers in FromString, and no setter changes them
    /// later. ToString checks PRN first, then STAT, then custom.
    /// </summary>
    private bool isPrn;
    private bool isStat;
    private bool isCustom;
    private string customString;

    private IDosageDuration? dosageDuration;
    private IDosageFrequency? dosageFrequency;

    public IDosageFrequency Frequency 
    { 
        get => dosageFrequency!; 
        set => SetProperty(value, ref dosageFrequency); 
    }

    public IDosageDuration Duration 
    { 
        get => dosageDuration!; 
        set => SetProperty(value, ref dosageDuration); 
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public DosageSchedule(IDosageFrequency frequency, IDosageDuration duration)
    {
        this.dosageDuration = duration;
        this.dosageFrequency = frequency;
        this.customString = string.Empty;
    }

    public static DosageSchedule? FromString(string scheduleSeparatedByX)
    {
        if (scheduleSeparatedByX.ToLower() == "stat")
        {
            var frequency= new DosageFrequency(1);
            var duration= new DosageDuration(1);
            return new DosageSchedule(frequency, duration) { isStat = true };
        }

        if (scheduleSeparatedByX.ToLower() == "prn")
        {
            var frequency = new DosageFrequency(1);
            var duration = new DosageDuration(1);
            return new DosageSchedule(frequency, duration) { isPrn = true };
        }

        // Any 'x' in the text leads here, and only the first two parts are used. "BD x 5/7"
        // becomes frequency 2 and 5 days. Words such as "exercise" also take this path instead of
        // the custom one. A duration with an unknown period, such as "5/30", makes the whole
        // result null.
        if (scheduleSeparatedByX.Contains('x', StringComparison.OrdinalIgnoreCase))
        {
            var scheduleSplit = scheduleSeparatedByX.ToLower().Split('x', StringSplitOptions.TrimEntries);

            var frequency = new DosageFrequency(scheduleSplit[0]);
            var duration = DosageDuration.FromStandardNotation(scheduleSplit[1]);

            if (duration is not null)
            {
                return new DosageSchedule(frequency, duration);
            }
            return null;
        }
        else
        {
            // With no '/', FromStandardNotation gives zero days, so a custom schedule counts zero
            // total doses.
            var frequency = new DosageFrequency(string.Empty);
            var duration = DosageDuration.FromStandardNotation(string.Empty);
            if (duration is not null)
            {
                // Custom, just free-format text
                return new DosageSchedule(frequency, duration) { isCustom = true, customString = scheduleSeparatedByX };
            }
            return null;
        }
    }

    /// <summary>
    /// For "BD x 5/7" this is 2 × 5 = 10. STAT and PRN give 1 and custom schedules give 0.
    /// </summary>
    public int GetTotalDoses()
    {
        return dosageFrequency!.TimesPerDay * dosageDuration!.TotalDays;
    }

    /// <summary>
    /// The static object.Equals calls each part's own Equals, so when the parts are DosageFrequency
    /// and DosageDuration their value equality applies through the interfaces.
    /// </summary>
    public bool Equals(DosageSchedule? other) => 
        other is not null 
        && Equals(other.dosageFrequency, dosageFrequency) 
        && Equals(other.dosageDuration, dosageDuration);

    public override bool Equals(object? obj) => obj is DosageSchedule ds && Equals(ds);

    public override int GetHashCode() => HashCode.Combine(dosageDuration!.GetHashCode(), dosageFrequency!.GetHashCode());

    public override string ToString()
    {
        if (isPrn)
        {
            return "PRN";
        }
        else if (isStat)
        {
            return "STAT";
        }
        else if (isCustom)
        {
            return customString;
        }
        else
        {
            // A 10-day course at twice a day prints "BD x 1/52", because DosageDuration rounds
            // down to whole weeks.
            return dosageFrequency!.ToString() + " x " + dosageDuration?.ToString();
        }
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
