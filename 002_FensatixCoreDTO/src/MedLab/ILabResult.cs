/*
 * Links a lab request to its result items, held in a get-only list.
 */
namespace Fensatix.Core.DTO.MedLab;

using System.Collections.Generic;
using System.ComponentModel;
using Base;

public interface ILabResult : IBusinessObject, INotifyPropertyChanged
{
    ILabRequest LabRequest { get; set; }

    List<ILabResultItem> Results { get; }
}
