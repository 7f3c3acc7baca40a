using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Clinic;

namespace Fensatix.Core.DTO.Pharmacy;

/// <summary>
/// A drug (an active ingredient) as data: what it is given for, its daily ceiling, its classes,
/// contraindications and side effects.
/// </summary>
public class DrugDto : NamedBusinessObject
{
    public List<IIndication> Indications { get; set; }

    /// <summary>
    /// Null when no daily ceiling is recorded for the drug.
    /// </summary>
    public DrugDosageDto? MaximumDailyDose { get; set; }

    public List<string> BelongsToClass { get; set; } = [];

    public List<string> Contraindications { get; set; } = [];

    public List<string> SideEffects { get; set; } = [];

    /// <summary>
    /// Without indications the drug starts with an empty list, ready to be added to.
    /// </summary>
    public DrugDto(string name, List<IIndication>? indications)
    {
        Name = name;
        Indications = indications ?? [];
    }
}
