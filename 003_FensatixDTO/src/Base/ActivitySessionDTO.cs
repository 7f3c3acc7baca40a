using Fensatix.Core.DTO.Base;

namespace Fensatix.DTO.Base;

/// <summary>
/// A user's working session at a location, from start to end, on one device.
/// </summary>
public class ActivitySessionDTO : BusinessObject
{
    public int HostUserId { get; set; }
    public int LocationId { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
    public string HostDevice { get; set; } = string.Empty;
    public SessionStatus Status { get; set; }
}
