namespace Fensatix.Core
{
    /// <summary>
    /// A product that is a medicine: its active ingredients and classes, and who makes and
    /// markets it.
    /// </summary>
    public class DrugProduct : Product
    {
        public List<Drug> ActiveIngredients { get; set; } = [];
        public List<string> Classes { get; set; } = [];
        public bool IsBranded { get; set; }
        public string? Manufacturer { get; set; }

        /// <summary>
        /// The holder of the marketing authorisation.
        /// </summary>
        public string? MAHolder { get; set; }
        public string? CountryManufactured { get; set; }
        public string? DosageForm { get; set; }

        public DrugProduct(string name, int createdBy, string group, int openingBalance = 0)
            : base(name, createdBy, group, openingBalance)
        {
        }
    }
}
