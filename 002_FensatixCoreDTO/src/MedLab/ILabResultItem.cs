namespace Fensatix.Core.DTO.MedLab;

using InventoryManagement;

/// <summary>
/// A single line item of a laboratory result feed.
/// </summary>
public interface ILabResultItem
{
    /// <summary>
    /// The investigation for which this result holds.
    /// </summary>
    IMedLabInvestigation LabInvestigation { get; set; }

    /// <summary>
    /// The actual test within the current investigation to which
    /// this resule belongs.
    /// </summary>
    ITestParameter? TestParameter { get; set; }

    /// <summary>
    /// A possibility from amongst a selection to which the current test paramter
    /// instance can be set, but only one of which holds as the actual value. In
    /// some cases, this value need not exist. An example of this is when the test
    /// requires Positive or Negative, if the user is required to set this value
    /// to either of the two values, she is hereby required to access the pointer
    /// and navigate to TestParameterValue directly. the TestParameterValue.Name
    /// must hold either of the two values.
    /// If this property is NOT NULL, then both Result and Comment are expected to be
    /// NULL
    /// </summary>
    ITestParameterValue? TestParameterValue { get; set; }

    /// <summary>
    /// The human-readable name of the result. When the result appears,
    /// it must be blank or set to a default value before serving the
    /// value.
    /// </summary>
    string? Result { get; set; }

    /// <summary>
    /// Comments, something like remarks, on the result value. This property
    /// is available only when a user has not selected anything from
    /// TestParameter.Values, otherwise it must be NULL and and done nothing with.
    /// </summary>
    string? Comment { get; set; }
}
