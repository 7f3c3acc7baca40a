namespace Fensatix.Core.DTO.Base
{
    /// <summary>
    /// This models a standard person.
    /// </summary>
    public interface IPerson
    {
        /// <summary>
        /// The first name.
        /// </summary>
        string FirstName { get; set; }

        /// <summary>
        /// One additional name.
        /// </summary>
        string OtherNames { get; set; }

        /// <summary>
        /// The physical address of this person.
        /// </summary>
        string Address { get; set; }

        /// <summary>
        /// The phone number of this person.
        /// </summary>
        string Phone { get; set; }

        /// <summary>
        /// The email address of this person.
        /// </summary>
        string Email { get; set; }
    }

}
