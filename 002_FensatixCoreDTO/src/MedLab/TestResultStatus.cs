namespace Fensatix.Core.DTO.MedLab;

/// <summary>
/// List of possible test result statuses.
/// </summary>
public enum TestResultStatus
{
    /// <summary>
    /// Evidently the test result has not been attended
    /// to.
    /// </summary>
    NotStarted,

    /// <summary>
    /// The test results in of the laboratory result is
    /// partially filled.
    /// </summary>
    InProgress,

    /// <summary>
    /// Ready: the report on the laboratory investigation
    /// results are complete.
    /// </summary>
    Ready
}
