using Fensatix.Core.DTO.Base;

namespace Fensatix.DTO.Base;

/// <summary>
/// Contains information and processes relating to Digital Compliance activities that take place to complete a task.
/// </summary>
public class BusinessActivityDto : BusinessObject, IEquatable<BusinessActivityDto>
{
    #region Properties

    /// <summary>
    /// Gets or sets a description of the Digital Compliance activity performed to complete a task.
    /// </summary>
    public string ActivityDescription { get; set; }

    /// <summary>
    /// Gets or sets a reference entity for the business location such as a distribution center or store where work took place.
    /// Typically used for mobile tracking of field workers.
    /// </summary>
    /// <value>
    /// The location information.
    /// </value>
    public BusinessLocationDTO Location { get; set; }

    /// <summary>
    /// Gets the length of time that has passed since the activity was created.
    /// </summary>
    public TimeSpan Duration => DateTime.Now - Created;

    /// <summary>
    /// Gets or sets the date and time at which the activity begins.
    /// </summary>
    public DateTime CommenceTime { get; set; }

    /// <summary>
    /// Gets or sets the date and time at which the activity is completed.
    /// </summary>
    public DateTime FinishTime { get; set; }

    /// <summary>
    /// Gets or sets additional notes relating to the task being performed or the task's activity.
    /// </summary>
    public string Notes { get; set; }

    /// <summary>
    /// Gets or sets the status of the Digital Compliance activity.
    /// </summary>
    /// <remarks>
    /// Values are defined by <see cref="Core.DTO.Base.ActivityStatus"/>.
    /// </remarks>
    public ActivityStatus Status { get; set; }

    /// <summary>
    /// Gets or sets a Digital Compliance activity's attachments, often in the form of one or more URLs, file paths, and/or simple
    /// text notes.
    /// </summary>
    /// <value>
    /// The activity's attachments.
    /// </value>
    public List<string> Attachments { get; set; }

    /// <summary>
    /// Gets or sets an activity's participants.
    /// </summary>
    /// <remarks>
    /// A Digital Compliance activity can have participants; in such cases, these participants should be defined here and associated
    /// to the activity.
    /// </remarks>
    public List<IPerson> Participants { get; set; }

    #endregion

    #region Methods, Constructors & Operators

    /// <summary>
    /// Initializes a new instance of the <see cref="BusinessActivityDto" /> class based on a connection string and an activity ID.
    /// </summary>
    /// <param name="connectionStrng">The connection string to be used to access the relevant data source.</param>
    /// <param name="id">The activity ID.</param>
    /// <exception cref="System.Exception">Always thrown; loading an activity from a data source is not supported.</exception>
    public BusinessActivityDto(string connectionStrng, int id)
    {
        // The activity is never loaded or built here, so no property is set and callers always get
        // an exception; the connection string and ID go unused. Use object initialization
        // elsewhere to get an instance until loading is put in place.
        throw new Exception("Jordan");
    }

    /// <summary>
    /// Determines if the Digital Compliance Activity is equal to the passed value.
    /// </summary>
    /// <param name="other">The Digital Compliance Activity to be compared to.</param>
    /// <returns>
    ///   <c>true</c> if both the Digital Compliance Activities are the same; otherwise, <c>false</c>.
    /// </returns>
    public bool Equals(BusinessActivityDto other) => other != null && ID == other.ID;

    /// <summary>
    /// Determines whether the specified <see cref="object" /> is equal to the current <see cref="BusinessActivityDto" />.
    /// </summary>
    /// <param name="obj">The value to compare.</param>
    /// <returns>
    /// <c>true</c> if the specified value is equal to the current value; otherwise, <c>false</c>.
    /// </returns>
    public override bool Equals(object obj) => obj is BusinessActivityDto value && ID == value.ID;

    /// <summary>
    /// Returns a hash code for this Digital Compliance Activity.
    /// </summary>
    /// <returns>
    ///   Integer hash code value.
    /// </returns>
    public override int GetHashCode() => ID.GetHashCode();

    /// <summary>
    /// Returns the descriptive text value for the activity.
    /// </summary>
    /// <returns>
    /// The activity's description.
    /// </returns>
    public override string ToString() => ActivityDescription ?? base.ToString();

    /// <summary>
    /// Implements the operator ==.
    /// </summary>
    /// <param name="left">The left operand of the == operator.</param>
    /// <param name="right">The right operand of the == operator.</param>
    /// <returns>True if left hand and right hand operands are equal otherwise, false.</returns>
    public static bool operator ==(BusinessActivityDto left, BusinessActivityDto right) => Equals(left, right);

    /// <summary>
    /// Implements the operator !=.
    /// </summary>
    /// <param name="left">The left operand of the != operator.</param>
    /// <param name="right">The right operand of the != operator.</param>
    /// <returns>True if left hand and right hand operands are not equal otherwise, false.</returns>
    public static bool operator !=(BusinessActivityDto left, BusinessActivityDto right) => !Equals(left, right);

    /// <summary>
    /// Creates a shallow copy.
    /// </summary>
    public BusinessActivityDto ShallowCopy() => (BusinessActivityDto)MemberwiseClone();

    /// <summary>
    /// Creates a deep copy.
    /// </summary>
    public BusinessActivityDto DeepCopy()
    {
        // Location, Attachments and Participants get their own copies, so adding to or removing
        // from the lists on the copy leaves the original alone; the list items themselves are
        // shared.
        var original = this;
        // MemberwiseClone copies every field, including the inherited ID, so the copy compares
        // equal to the original under Equals and ==.
        var copy = (BusinessActivityDto)MemberwiseClone();
        // Location.Copy is itself a memberwise copy, so the new location's string fields are
        // shared, but setting one of its properties leaves the original activity's Location alone.
        // A null Location stays null rather than throwing.
        copy.Location = original.Location == null ? null : original.Location.Copy();
        copy.Attachments = original.Attachments == null ? null : new List<string>(original.Attachments);
        copy.Participants = original.Participants == null ? null : new List<IPerson>(original.Participants);
        return copy;
    }

    #endregion
}
