/*
 * Checks how dosage schedules and drug indications are parsed from free text, what total dose
 * count a schedule gives, and how a schedule is shown again. It also checks which texts give null
 * instead of an object.
 */
using Fensatix.Core.DTO.Pharmacy;
using Xunit;

namespace MelveRo.Tests.Dto
{
    public class DosageTests
    {
        [Fact]
        public void ScheduleReadsFrequencyTimesDuration()
        {
            var schedule = DosageSchedule.FromString("TDS x 1/52")!;

            // TDS is 3 a day, and 1/52 is one week, so 3 × 7 = 21 doses. The duration is shown
            // again as 7/7.
            Assert.Equal(21, schedule.GetTotalDoses());
            Assert.Equal("TDS x 7/7", schedule.ToString());
        }

        /// <summary>
        /// "6 hourly" is read as QDS, 4 × 2 days = 8. "od x 2/12" is 1 × 56 days, which counts a
        /// month as 28 days. An unrecognised text gives 0 doses and is shown as typed.
        /// </summary>
        [Theory]
        [InlineData("stat", 1, "STAT")]
        [InlineData("PRN", 1, "PRN")]
        [InlineData("6 hourly x 2/7", 8, "QDS x 2/7")]
        [InlineData("od x 2/12", 56, "OD x 2/12")]
        [InlineData("as directed", 0, "as directed")]
        public void ScheduleForms(string text, int doses, string shown)
        {
            var schedule = DosageSchedule.FromString(text)!;

            Assert.Equal(doses, schedule.GetTotalDoses());
            Assert.Equal(shown, schedule.ToString());
        }

        [Theory]
        [InlineData("bd x 2/5")]
        [InlineData("bd x two/7")]
        public void ScheduleWithUnreadableDurationIsRefused(string text)
        {
            Assert.Null(DosageSchedule.FromString(text));
        }

        [Fact]
        public void IndicationReadsConditionDoseAndAge()
        {
            // The parts are split on ";" and trimmed. "250 mg" gives amount and unit, and the
            // leading word of the age part becomes its description.
            var indication = DrugIndicationDto.FromString("Fever ; 250 mg ; Child 6 years")!;

            Assert.Equal("Fever", indication.Condition);
            Assert.Equal(250m, indication.Dosage!.Amount);
            Assert.Equal("mg", indication.Dosage.Unit);
            Assert.Equal("Child", indication.Age.Description);
            Assert.Equal(6, indication.Age.Years);
        }

        [Theory]
        [InlineData("Otitis; 5ml; 1 year 6 months", "1 year 6 months", 1, 6, 0, 0)]
        [InlineData("Colic; 2ml; Infant 6w 3d", "Infant", 0, 0, 6, 3)]
        public void IndicationAgeForms(string text, string description, int years, int months, int weeks, int days)
        {
            var age = DrugIndicationDto.FromString(text)!.Age;

            Assert.Equal(description, age.Description);
            Assert.Equal(new[] { years, months, weeks, days }, new[] { age.Years, age.Months, age.Weeks, age.Days });
        }

        [Fact]
        public void IndicationWithoutAgeIsAnAdultAndMalformedTextIsRefused()
        {
            var twoParts = DrugIndicationDto.FromString("Pain; 1g")!;

            // With only two parts, the age defaults to 18 years.
            Assert.Equal(18, twoParts.Age.Years);
            // An age part that cannot be read gives a null Age but still returns the indication.
            // Four parts give no indication at all.
            Assert.Null(DrugIndicationDto.FromString("Pain; 1g; elderly")!.Age);
            Assert.Null(DrugIndicationDto.FromString("Pain; 1g; 6 years tall")!.Age);
            Assert.Null(DrugIndicationDto.FromString("Pain; 1g; adult; extra"));
        }
    }
}
