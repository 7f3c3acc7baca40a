namespace Fensatix.Core.DTO.Base
{
    /// <summary>
    /// All possible values for a session.
    /// </summary>
    public enum SessionStatus
    {
        /// <summary>
        /// Open is the first member, so a default or unset SessionStatus reads as Open.
        /// </summary>
        Open,
        Closed
    }
}
