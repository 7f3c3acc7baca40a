using Fensatix.Core.DTO.Base;

namespace Fensatix.Core
{
    /// <summary>
    /// A person who signs in to work: the roles granted and the locations the user may work at.
    /// </summary>
    public class ApplicationUser : NamedBusinessObject, IApplicationUser
    {
        public string FirstName { get; set; }
        public string OtherNames { get; set; }
        public string Address { get; set; } = "";
        public string Phone { get; set; } = "";
        public string Email { get; set; }
        public string City { get; set; } = "";
        public string Country { get; set; } = "";
        public bool Active { get; set; }
        public bool Saved { get; set; }
        public int CompanyId { get; set; }

        /// <summary>
        /// The IDs of the locations this user may work at.
        /// </summary>
        public List<int> LocationIDs { get; set; } = [];

        /// <summary>
        /// The names of the roles granted, as AvailableRoles names ("Admin", "Sales", ...).
        /// </summary>
        public string[] Roles { get; private set; } = [];

        /// <summary>
        /// The name starts as first and other names joined by a space, e.g. "Ann Bello", or just
        /// "Ann" without other names; it can be changed afterwards.
        /// </summary>
        public ApplicationUser(string firstName, string email, string otherNames, int createdBy)
        {
            FirstName = firstName;
            Email = email;
            OtherNames = otherNames;
            Name = $"{firstName} {otherNames}".Trim();
            AssociatedUser = createdBy;
        }

        /// <summary>
        /// Replaces the roles granted with the given set; null leaves the user without roles.
        /// </summary>
        public void SetUserRoles(string[] roles)
        {
            Roles = roles ?? [];
        }
    }
}
