using Fensatix.Core.DTO.Base;

namespace Fensatix.Core
{
    /// <summary>
    /// An active ingredient: its daily ceiling, classes, contraindications and side effects. The
    /// constructor's parameter names match the properties, so System.Text.Json builds drugs
    /// through it.
    /// </summary>
    public class Drug : NamedBusinessObject
    {
        /// <summary>
        /// Null when no daily ceiling is recorded for the drug.
        /// </summary>
        public DrugDosage? MaximumDailyDose { get; set; }
        public List<string> BelongsToClass { get; set; } = [];
        public List<string> Contraindications { get; set; } = [];
        public List<string> SideEffects { get; set; } = [];

        public Drug(string name, DrugDosage? maximumDailyDose)
        {
            Name = name;
            MaximumDailyDose = maximumDailyDose;
        }
    }
}
