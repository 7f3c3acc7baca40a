using Fensatix.Core.DTO.Base;

namespace Fensatix.DTO.Base;

/// <summary>
/// A user of the application as the server sends and receives it: personal details, the
/// locations the user may work at, the company and the roles held.
/// </summary>
public class ApplicationUserDTO : NamedBusinessObject
{
    public string FirstName { get; set; } = string.Empty;
    public string OtherNames { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;
    public string Address { get; set; } = string.Empty;
    public string Phone { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string Country { get; set; } = string.Empty;
    public List<int> LocationIDs { get; set; } = [];
    public int CompanyId { get; set; }
    public string[] Role { get; set; } = [];
}
