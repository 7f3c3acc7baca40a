namespace Fensatix.Core.DTO.MedLab;

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Base;
using Fensatix.Core.DTO.InventoryManagement;

/// <summary>
/// A test parameter is a test to be performed. An example of
/// this is in the lab investigation CBC which requires that several
/// test to blood are performed. Another example is that of Urinalysi which
/// requires tests: Protein, Sugar, pH, Ketones, etc. Test parameters are
/// stored in their own objects, so they can be reused inside both
/// laboratory investigations as well as microbiology investigations.
/// </summary>
public interface ITestParameter : INamedBusinessObject, IEquatable<ITestParameter>
{
    /// <summary>
    /// The possible discrete values that the test parameted may have assigned to it.
    /// An example of this is for pregnancy tests assigned with possible values Positive and
    /// Negative.
    /// </summary>
    ObservableCollection<ITestParameterValue> Values { get; set; }

    /// <summary>
    /// A description of this test parameter
    /// </summary>
    public string Description { get; set; }
        
    /// <summary>
    /// Performs a deep copying from the existing object. The caller may be asked to perform
    /// customisations thereafter or do as theyp please.
    /// </summary>
    /// <returns>A deepcopy of the object from the point of calling this method</returns>
    ITestParameter? DeepCopy();
}
