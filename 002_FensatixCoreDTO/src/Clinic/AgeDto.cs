using System.Text.RegularExpressions;

namespace Fensatix.Core.DTO.Clinic;

/// <summary>
/// An age or age group, such as "Adult" at 18 years, held as years, months, weeks and days.
/// </summary>
public class AgeDto
{
    private static readonly Regex Part = new(@"(\d+)\s*(years?|yrs?|y|months?|mths?|m|weeks?|wks?|w|days?|d)\b", RegexOptions.IgnoreCase);

    public string Description { get; set; }
    public int Years { get; set; }
    public int Months { get; set; }
    public int Weeks { get; set; }
    public int Days { get; set; }

    public AgeDto(string description, int years, int months, int weeks, int days)
    {
        Description = description;
        Years = years;
        Months = months;
        Weeks = weeks;
        Days = days;
    }

    /// <summary>
    /// Reads an optional description followed by amounts, e.g. "Adult 18 years", "Infant 6m 2w" or
    /// "1 year 6 months". Without a description the whole text describes the age. Text with no
    /// amount, or with anything after the amounts, gives null.
    /// </summary>
    public static AgeDto? FromString(string text)
    {
        var matches = Part.Matches(text);
        if (matches.Count == 0)
            return null;

        // Everything after the description must be amounts, separated by blanks or commas.
        int start = matches[0].Index;
        int position = start;
        foreach (Match match in matches)
        {
            if (text.Substring(position, match.Index - position).Trim(' ', ',').Length != 0)
                return null;
            position = match.Index + match.Length;
        }
        if (text.Substring(position).Trim(' ', ',').Length != 0)
            return null;

        int years = 0, months = 0, weeks = 0, days = 0;
        foreach (Match match in matches)
        {
            int amount = int.Parse(match.Groups[1].Value);
            switch (char.ToLowerInvariant(match.Groups[2].Value[0]))
            {
                case 'y':
                    years += amount;
                    break;
                case 'm':
                    months += amount;
                    break;
                case 'w':
                    weeks += amount;
                    break;
                default:
                    days += amount;
                    break;
            }
        }

        string description = text.Substring(0, start).Trim();
        return new AgeDto(description.Length == 0 ? text.Trim() : description, years, months, weeks, days);
    }
}
