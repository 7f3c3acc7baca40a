/*
 * Pairs a user with a list of role names for a role change.
 */
namespace Fensatix.ApiDataAccess
{
    public class RolesChangeRequest
    {

        public DTO.Base.ApplicationUserDTO? ApplicationUser { get; set; }
        public string[]? Roles { get; set; }

    }
}
