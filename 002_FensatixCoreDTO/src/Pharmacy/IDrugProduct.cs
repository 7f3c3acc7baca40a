namespace Fensatix.Core.DTO.Pharmacy;

using System.Collections.Generic;
using Base;

    /// <summary>
    /// A pharmaceutic product. These are strictly drugs. Products
    /// presented in <c>DrugDto</c> represents what we may refer to,
    /// today, as a class.
    /// </summary>
    public interface IDrugProduct : INamedBusinessObject
    {
        /// <summary>
        /// A product may combine several active ingredients, each a DrugDto.
        /// </summary>
        List<DrugDto> ActiveIngredients { get; set; }

        List<string> Classes { get; set; }

        /// <summary>
        /// The manufacturer, marketing holder and country then describe the branded product.
        /// </summary>
        bool IsBranded { get; set; }

        string Manufacturer { get; set; }

        string MAHolder { get; set; }

        string CountryManufactured { get; set; }

        string DosageForm { get; set; }
    }
