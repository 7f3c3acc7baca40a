using Fensatix.Core.DTO.InventoryManagement;

namespace Fensatix.Core.DTO.MedLab;

using System.Collections.ObjectModel;
using Base;

/// <summary>
/// Defines an investigation in the MedLab unit.
/// </summary>
public interface IMedLabInvestigation : IService
{
    /// <summary>
    /// The parameters measured under this investigation, observable so views follow additions and
    /// removals.
    /// </summary>
    ObservableCollection<ITestParameter> TestParameters { get; set; }
}
