/*
 * Request and response shapes for sign-in and passcode changes. LoginResponse carries the
 * authentication result, token, user and roles, and PasswordChangeRequest pairs a user with old
 * and new passcodes.
 */
namespace Fensatix.ApiDataAccess
{
    public class LoginResponse
    {

        public LoginResponse(bool isAuthenticated, DTO.Base.ApplicationUserDTO user, string token, string[] role)
        {
            Token = token;
            User = user;
            Role = role;
            IsAuthenticated = isAuthenticated;
            // Message starts empty, and BusinessLocationID is not set here, so it stays 0 until it
            // is assigned.
            Message = string.Empty;
        }

        public string Token { get; set; }
        public DTO.Base.ApplicationUserDTO User { get; set; }
        public string[] Role { get; set; }
        public bool IsAuthenticated { get; set; }
        public string Message { get; set; }
        public int BusinessLocationID { get; set; }

    }


    public class PasswordChangeRequest
    {
        public DTO.Base.ApplicationUserDTO? ApplicationUser { get; set; }
        public string? OldPasscode { get; set; }
        public string? NewPasscode { get; set; }

    }



}
