/*
 * Describes a sold quantity in one of the UnitsOfSale kinds, either as a plain count of atomic
 * units or as a multiple of another UnitOfSale, and converts such quantities to and from text.
 * NumberOfAtomicUnits is the stored amount, and the composite count is derived from it by dividing
 * by the linked unit's own amount. Parse reads strings such as "10 tabs", while ToString and
 * FullName render units and follow the CompositeUnit link where one is set. A static list shared
 * by all callers backs All and Default.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace Fensatix.Core.DTO.Base
{
    public class UnitOfSale
    {
        public int ID { get; set; }

        private readonly int compositeUnitID;

        /// <summary>
        /// Recurses through CompositeUnit.FullName: 100 tablets over a 10-tablet composite named
        /// Strip, with CustomName Box, gives "Box Of 10 Strip Of 10 Tablets", and a bare 5 grams
        /// gives "5 Grams" by adding s to the enum name.
        /// </summary>
        public string FullName
        {
            get
            {
                if (CompositeUnit != null)
                {
                    if (!string.IsNullOrWhiteSpace(CustomName))
                        return $"{CustomName} Of {NumberOfCompositeUnits} {CompositeUnit.FullName}";
                    return $"{NumberOfCompositeUnits}x{CompositeUnit.FullName}";
                }
                if (!string.IsNullOrWhiteSpace(CustomName))
                    return $"{CustomName} Of {NumberOfAtomicUnits} {AtomicUnit}s";
                return $"{NumberOfAtomicUnits} {AtomicUnit}s";

            }
        }

        public string CustomName { get; set; }
        public decimal NumberOfAtomicUnits { get; set; }
        /// <summary>
        /// The composite's NumberOfAtomicUnits must be nonzero, because decimal division by zero
        /// throws; 30 atomic units over a composite of 10 gives 3, and a unit with no composite
        /// gives 0.
        /// </summary>
        public decimal NumberOfCompositeUnits => CompositeUnit != null ? (NumberOfAtomicUnits / CompositeUnit.NumberOfAtomicUnits) : 0;
        public UnitOfSale CompositeUnit { get; set; }
        public UnitsOfSale AtomicUnit { get; set; }
        private static readonly BindingList<UnitOfSale> all = new BindingList<UnitOfSale>();
        private string connectionString;

        public static BindingList<UnitOfSale> All => all;
        /// <summary>
        /// First throws InvalidOperationException when no entry in All has CustomName exactly
        /// "Piece", so the list must hold one before this is read.
        /// </summary>
        public static UnitOfSale Default => all.Where(x => x.CustomName == "Piece").First();

        //using the atomic unit
        public UnitOfSale(decimal figure, UnitsOfSale atomicUnit, string customName = "", UnitOfSale compositeUnit = null, int _compositeUnitID = 0)
        {
            NumberOfAtomicUnits = figure;
            AtomicUnit = atomicUnit;
            CustomName = customName;
            CompositeUnit = compositeUnit;
            compositeUnitID = _compositeUnitID;

        }


        //using a composite unit
        public UnitOfSale(UnitOfSale compositeUnit, decimal quantityOfCompositeUnit, string customName = "")
        {
            // Converts to atomic units up front, so 3 of a 10-tablet composite becomes 30 tablets;
            // the atomic kind comes from the composite, which must not be null.
            NumberOfAtomicUnits = quantityOfCompositeUnit * compositeUnit.NumberOfAtomicUnits;
            AtomicUnit = compositeUnit.AtomicUnit;
            CustomName = customName;
            CompositeUnit = compositeUnit;
            SaveAsync();
        }

        public static async Task<UnitOfSale> ToNewUnit(UnitOfSale unitToConvert,decimal equivalentAtomicUnits,string newUnitName)
        {
            // The new unit keeps only the atomic kind of the source and has no composite link, so
            // ToNewUnit(tabletUnit, 30, "Pack") yields 30 tablets named Pack.
            UnitOfSale newUnit = new UnitOfSale(equivalentAtomicUnits, unitToConvert.AtomicUnit, newUnitName);
            await newUnit.SaveAsync();
            return newUnit;
        }

        private async Task<bool> SaveAsync()
        {
            return true;
        }

        public override string ToString()
        {
            
            // The unit's own name comes first, then the composite's name with the composite count,
            // and only then a short suffix for the atomic kind, so an unnamed 500 millilitre unit
            // prints as "500ml".
            if (!string.IsNullOrWhiteSpace(CustomName))
                return CustomName;
            if (CompositeUnit != null && !string.IsNullOrWhiteSpace(CompositeUnit.CustomName))
                return $"{NumberOfCompositeUnits} {CompositeUnit.CustomName}";
            return AtomicUnit switch
            {
                UnitsOfSale.Piece => $"{NumberOfAtomicUnits}piece",
                UnitsOfSale.Tablet => $"{NumberOfAtomicUnits}tab",
                UnitsOfSale.Capsule => $"{NumberOfAtomicUnits}cap",
                UnitsOfSale.Millilitre => $"{NumberOfAtomicUnits}ml",
                UnitsOfSale.Gram => $"{NumberOfAtomicUnits}g",
                UnitsOfSale.Dose => $"{NumberOfAtomicUnits}dose",
                _ => $"{NumberOfAtomicUnits}piece",
            };
        }

        public static UnitOfSale Parse(string unitOfSale)
        {
            // The input must not be null, since ToCharArray is called on it; an empty string
            // leaves figure at 0 and yields 0 pieces.
            decimal figure = 0;
            string unitCharacter = null;
            char[] charArr = unitOfSale.ToCharArray();
            for (int i = 0; i < charArr.Length; i++)
            {
                // Stops at the first character that is neither a digit nor a decimal point, and the
                // number is everything before it.
                if (!char.IsNumber(charArr[i]) && charArr[i] != '.')
                {
                    // With digits followed by a space, the text is split on the last digit before
                    // the space; for "10 tabs" the split is on '0', giving "1" and " tabs", so the
                    // unit is "tabs" with figure 10.
                    if (charArr[i] == ' ' && i > 0)
                    {
                        char separator = charArr[i - 1];
                        figure = Convert.ToDecimal(unitOfSale.Substring(0, i));
                        string[] words = unitOfSale.Split(separator);
                        unitCharacter = words.ElementAt(words.Length - 1).ToLower().Trim();
                        break;
                    }
                    else if (string.IsNullOrEmpty(unitOfSale.Substring(0, i)))
                    {
                        figure = decimal.One;
                        unitCharacter = unitOfSale.ToLower().Trim();
                        break;
                    }
                    else
                    {
                        // For a unit written right after the number, as in "5ml", splitting on '5'
                        // leaves "" and "ml", so the unit is "ml" with figure 5.
                        char separator = charArr[i - 1];
                        figure = Convert.ToDecimal(unitOfSale.Substring(0, i));
                        string[] words = unitOfSale.Split(separator);
                        unitCharacter = words.ElementAt(words.Length - 1).ToLower();
                        break;
                    }
                }
            }
            // Text made only of digits and points, such as "12", is parsed whole, and with no unit
            // word it falls through to the default arm as pieces.
            if (unitCharacter == null && charArr.Length > 0)
                figure = Convert.ToDecimal(unitOfSale);
            // Matching uses the lowercased word, and any word not listed, such as "boxes", becomes
            // pieces with the parsed figure.
            return unitCharacter switch
            {
                "tab" => new UnitOfSale(figure, UnitsOfSale.Tablet),
                "tablet" => new UnitOfSale(figure, UnitsOfSale.Tablet),
                "tabs" => new UnitOfSale(figure, UnitsOfSale.Tablet),
                "tablets" => new UnitOfSale(figure, UnitsOfSale.Tablet),
                "cap" => new UnitOfSale(figure, UnitsOfSale.Capsule),
                "capsule" => new UnitOfSale(figure, UnitsOfSale.Capsule),
                "caps" => new UnitOfSale(figure, UnitsOfSale.Capsule),
                "capsules" => new UnitOfSale(figure, UnitsOfSale.Capsule),
                "piece" => new UnitOfSale(figure, UnitsOfSale.Piece),
                "pc" => new UnitOfSale(figure, UnitsOfSale.Piece),
                "pieces" => new UnitOfSale(figure, UnitsOfSale.Piece),
                "pcs" => new UnitOfSale(figure, UnitsOfSale.Piece),
                "millilitre" => new UnitOfSale(figure, UnitsOfSale.Millilitre),
                "milliliter" => new UnitOfSale(figure, UnitsOfSale.Millilitre),
                "ml" => new UnitOfSale(figure, UnitsOfSale.Millilitre),
                "mls" => new UnitOfSale(figure, UnitsOfSale.Millilitre),
                "millilitres" => new UnitOfSale(figure, UnitsOfSale.Millilitre),
                "milliliters" => new UnitOfSale(figure, UnitsOfSale.Millilitre),
                "g" => new UnitOfSale(figure, UnitsOfSale.Gram),
                "gram" => new UnitOfSale(figure, UnitsOfSale.Gram),
                "gm" => new UnitOfSale(figure, UnitsOfSale.Gram),
                "grams" => new UnitOfSale(figure, UnitsOfSale.Gram),
                "gms" => new UnitOfSale(figure, UnitsOfSale.Gram),
                "dose" => new UnitOfSale(figure, UnitsOfSale.Dose),
                "doses" => new UnitOfSale(figure, UnitsOfSale.Dose),

                _ => new UnitOfSale(figure, UnitsOfSale.Piece),
            };

        }

        public bool Equals(UnitOfSale? other)
        {
            // Only ID is compared, so units that never had an ID assigned, such as every unit
            // Parse builds, all hold 0 and compare equal.
            if (other is not null)
                return ID == other.ID;
            return false;
        }

        public override bool Equals(object? obj)
        {
            return obj is UnitOfSale unit && ID == unit.ID;
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public static bool operator ==(UnitOfSale left, UnitOfSale right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(UnitOfSale left, UnitOfSale right)
        {
            return !Equals(left, right);
        }

        public static async Task RefreshUnitsAsync(string connection)
        {
        }

        public UnitOfSale ShallowCopy()
        {
            return (UnitOfSale)MemberwiseClone();
        }

        public UnitOfSale DeepCopy()
        {
            var other = (UnitOfSale)MemberwiseClone();
            // Only one level is copied: the new composite is a shallow copy, so any composite
            // further down the chain is still shared with the source.
            other.CompositeUnit = CompositeUnit?.ShallowCopy();
            return other;
        }
    }
}
