namespace Fensatix.Core.DTO.Base
{
    /// <summary>
    /// Use this class to store information about the Logged in user.
    /// </summary>
    public class Identity : System.Security.Principal.IIdentity
    {
        /// <summary>
        /// The Auuthetication type used for or by the user.
        /// </summary>
        public string AuthenticationType { get; set; }

        /// <summary>
        /// Represents whether the user has been authenticated.
        /// </summary>
        public bool IsAuthenticated { get; set; }

        /// <summary>
        /// The full name of the user.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Creates a new user identity object.
        /// </summary>
        /// <paramref name="name"/> The full name of the user.
        /// <paramref name="authenticationType"/> The type of authentication to use when validating the user.
        /// <paramref name="isAuthenticated"/> Whether the user has been authenticated.
        public Identity(string name, string authenticationType = "Custom",  bool isAuthenticated = false)
        {
            // Values are stored as given with no checks, so a null name is kept and returned by
            // Name.
            Name = name;
            AuthenticationType = authenticationType;
            // With the default of false, an identity built from just a name reports itself as not
            // authenticated.
            IsAuthenticated = isAuthenticated;
        }
    }
}
