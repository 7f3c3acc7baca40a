using Fensatix.Core.DTO.Pharmacy;

namespace Fensatix.Core
{
    /// <summary>
    /// An amount of a drug with its unit; 200 mg has Amount 200 and Unit "mg".
    /// </summary>
    public class DrugDosage : IDrugDose
    {
        public decimal Amount { get; set; }
        public string Unit { get; set; }

        public DrugDosage(decimal amount, string unit)
        {
            Amount = amount;
            Unit = unit;
        }

        /// <summary>
        /// Amount and unit with a space between, e.g. "500 mg".
        /// </summary>
        public override string ToString() => $"{Amount} {Unit}";
    }
}
