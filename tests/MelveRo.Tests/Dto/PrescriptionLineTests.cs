/*
 * Writes a two-entry tab-separated file into a fresh temporary directory and makes it the working
 * directory while Suggestions is first read. It restores the directory and deletes the file
 * afterwards, then checks how each line was parsed.
 */
using Fensatix.Core.DTO.Pharmacy;
using Xunit;

namespace MelveRo.Tests.Dto
{
    /// <summary>
    /// The suggestion list is read once per process from prescriptionlines.txt in the working
    /// directory, so this class changes the directory and runs alone.
    /// </summary>
    [CollectionDefinition(nameof(PrescriptionLineTests), DisableParallelization = true)]
    [Collection(nameof(PrescriptionLineTests))]
    public class PrescriptionLineTests
    {
        [Fact]
        public void SuggestionsAreReadFromTheTabSeparatedFile()
        {
            var directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            // The blank line between entries must be skipped. The second entry has no fifth field,
            // so it has no indications.
            File.WriteAllText(Path.Combine(directory, "prescriptionlines.txt"),
                "Tab\tParacetamol\t500mg\ttds x 1/52\tFever,Pain\r\n\r\nSyr\tAmoxicillin\t250 mg\tbd x 5/7\r\n");
            var previous = Environment.CurrentDirectory;
            List<PrescriptionLineDto> suggestions;
            try
            {
                // Suggestions must be read before the finally block restores the directory and
                // deletes the file.
                Environment.CurrentDirectory = directory;
                suggestions = PrescriptionLineDto.Suggestions;
            }
            finally
            {
                // This runs even when the read throws, so the working directory never stays
                // pointed at the deleted folder.
                Environment.CurrentDirectory = previous;
                Directory.Delete(directory, true);
            }

            Assert.Equal(2, suggestions.Count);
            var first = suggestions[0];
            // "tds x 1/52" is shown normalised as "TDS x 7/7".
            Assert.Equal("Tab Paracetamol 500mg TDS x 7/7", first.ToString());
            Assert.Equal(new[] { "Fever", "Pain" }, first.Drug.Indications.Select(x => x.Condition));
            // The total is 500 mg × 21 doses = 10500 mg. The second entry gives 250 × 2 × 5 =
            // 2500, and its "250 mg" with a space is read too.
            Assert.Equal(10500m, first.GetTotalDrugAmount.Amount);
            Assert.Equal("mg", first.GetTotalDrugAmount.Unit);
            Assert.Empty(suggestions[1].Drug.Indications);
            Assert.Equal(2500m, suggestions[1].GetTotalDrugAmount.Amount);
        }
    }
}
