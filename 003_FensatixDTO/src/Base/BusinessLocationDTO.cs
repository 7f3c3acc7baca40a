using Fensatix.Core.DTO.Base;


namespace Fensatix.DTO.Base;

/// <summary>
/// Contains information on a Business location including its ID, administrator, and name.
/// </summary>
public class BusinessLocationDTO : NamedBusinessObject, IBusinessLocation, IEquatable<BusinessLocationDTO>
{
    #region Properties

    /// <summary>
    /// Gets or sets the ID for the Business location.
    /// </summary>
    public int LocationID { get; set; }

    /// <summary>
    /// Gets or sets a value indicating if the Business location is a store.
    /// </summary>
    public bool IsStore { get; set; }

    /// <summary>
    /// Gets or sets a value indicating if the Business location contains any inventory.
    /// </summary>
    public bool ContainsInventory { get; set; }

    /// <summary>
    /// Gets or sets the email address associated with the Business location (e.g. for administrator or contact purposes).
    /// </summary>
    public string? Email { get; set; }

    /// <summary>
    /// Gets or sets the country associated with the Business location (e.g. for contact purposes).
    /// </summary>
    public string? Country { get; set; }

    /// <summary>
    /// Gets or sets the city associated with the Business location (e.g. for contact purposes).
    /// </summary>
    public string? City { get; set; }

    /// <summary>
    /// Gets or sets the location's address (including postal code; e.g. for contact purposes.)
    /// </summary>
    public string? Address { get; set; }

    /// <summary>
    /// Gets or sets the location's contact phone number.
    /// </summary>
    public string? Phone { get; set; }

    /// <summary>
    /// Gets or sets the ID of the user who is the manager or administrator for the location.
    /// </summary>
    public int AdministratorId { get; set; }

    /// <summary>
    /// Gets or sets the name of the user who is the manager or administrator for the location.
    /// </summary>
    public string AdministratorName { get; set; } = string.Empty;

    #endregion

    #region Methods, Constructors & Operators

    /// <summary>
    /// Initializes a new instance of the <see cref="BusinessLocationDTO" /> class.
    /// </summary>
    public BusinessLocationDTO() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="BusinessLocationDTO" /> class based on location name, administrator ID, and name.
    /// </summary>
    /// <param name="locationName">The name of the location.</param>
    /// <param name="administratorId">The ID of the location's administrator.</param>
    /// <param name="administratorName">The name of the location's administrator.</param>
    /// <param name="_createdBy">The ID of the user who created the instance.</param>
    /// <param name="locationID">The ID of the location.</param>
    public BusinessLocationDTO(string locationName, int administratorId, string administratorName, int _createdBy, int locationID)
    {
        // Contact fields are set to empty strings rather than left null, so code that reads this
        // instance's Email, Phone, Address, City or Country gets "" instead of null. The
        // parameterless constructor does not do this, and those fields start as null there.
        Name = locationName;
        AdministratorId = administratorId;
        AdministratorName = administratorName;
        Email = string.Empty;
        Phone = string.Empty;
        Address = string.Empty;
        City = string.Empty;
        Country = string.Empty;
        // Created takes local time when the object is built, not the time the location was first
        // stored. Any Duration-style calculation based on it measures from this construction time.
        Created = DateTime.Now;
        // The creating user's ID goes into AssociatedUser. AdministratorId is a separate value and
        // can differ from it.
        AssociatedUser = _createdBy;
        // LocationID is kept apart from the inherited ID, and Equals and GetHashCode compare only
        // ID. Two locations with the same LocationID but different IDs are therefore unequal, and
        // two with equal IDs are equal whatever their LocationID.
        LocationID = locationID;
    }

    /// <summary>
    /// Determines if the business location is equal to the passed value.
    /// </summary>
    /// <param name="other">The business location to be compared to.</param>
    /// <returns>
    ///   <c>true</c> if both the business locations are the same; otherwise, <c>false</c>.
    /// </returns>
    public bool Equals(BusinessLocationDTO? other) => other != null && ID == other.ID;

    /// <summary>
    /// Determines whether the specified <see cref="object" /> is equal to the current <see cref="BusinessLocationDTO" />.
    /// </summary>
    /// <param name="obj">The value to compare.</param>
    /// <returns>
    /// <c>true</c> if the specified value is equal to the current value; otherwise, <c>false</c>.
    /// </returns>
    public override bool Equals(object? obj) => obj is BusinessLocationDTO value && Equals(value);

    /// <summary>
    /// Returns a hash code for this business location.
    /// </summary>
    /// <returns>
    ///   Integer hash code value.
    /// </returns>
    public override int GetHashCode() => ID.GetHashCode();

    /// <summary>
    /// Returns the descriptive text value for the business location.
    /// </summary>
    /// <returns>
    /// The business location's name.
    /// </returns>
    public override string ToString() => Name;

    /// <summary>
    /// Implements the operator ==.
    /// </summary>
    /// <param name="left">The left operand of the == operator.</param>
    /// <param name="right">The right operand of the == operator.</param>
    /// <returns>True if left hand and right hand operands are equal otherwise, false.</returns>
    public static bool operator ==(BusinessLocationDTO? left, BusinessLocationDTO? right) => Equals(left, right);

    /// <summary>
    /// Implements the operator !=.
    /// </summary>
    /// <param name="left">The left operand of the != operator.</param>
    /// <param name="right">The right operand of the != operator.</param>
    /// <returns>True if left hand and right hand operands are not equal otherwise, false.</returns>
    public static bool operator !=(BusinessLocationDTO? left, BusinessLocationDTO? right) => !Equals(left, right);

    /// <summary>
    /// Returns a copy of this instance.
    /// </summary>
    /// <returns>
    /// A copy of this instance.
    /// </returns>
    public BusinessLocationDTO Copy() => (BusinessLocationDTO)MemberwiseClone();

    #endregion

}
