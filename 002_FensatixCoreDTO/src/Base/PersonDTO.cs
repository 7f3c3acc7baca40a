/*
 * Abstract base for person records. It stores name, contact and location fields and builds Name
 * from the first name and other names.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Fensatix.Core.DTO.Base
{
    public abstract class PersonDTO: NamedBusinessObject, IPerson, IFormattable, IEquatable<PersonDTO>
    {
        public string FirstName { get; set; }
        public string OtherNames { get; set; }
        public string Address { get; set; }
        public string? Country { get; set; }
        public string? City { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }

        /// <summary>
        /// Interpolating null gives an empty string, so FirstName "Ann" with OtherNames null
        /// becomes "Ann " and trims to "Ann".
        /// </summary>
        public override string Name => $"{FirstName} {OtherNames}".Trim();

        /// <summary>
        /// FirstName starts empty, while every other text field starts null.
        /// </summary>
        public PersonDTO()
        {
            FirstName = string.Empty;
            OtherNames = null;
            Address = null;
            Country = null;
            City = null;
            Phone = null;
            Email = null;
        }

        /// <summary>
        /// Sets only FirstName and AssociatedUser; the other text fields keep their default null.
        /// </summary>
        public PersonDTO(string firstName, int createdBy)
        {
            FirstName = firstName;
            this.AssociatedUser = createdBy;
        }

        public override string ToString() => Name;
        /// <summary>
        /// The format and provider are ignored, so formatted output is always the plain name.
        /// </summary>
        public string ToString(string? format, IFormatProvider? formatProvider)=> ToString();


        public bool Equals(PersonDTO? other)
        {
            // Compares ID only, without NamedBusinessObject's type check, so two different
            // PersonDTO subclasses with the same ID are equal through this path.
            return other != null && other.ID == ID;
        }

        public override bool Equals(object? obj)
        {
            var item = obj as PersonDTO;
            if (item == null)
                return false;
            return Equals(item);
        }

        public override int GetHashCode() => ID.GetHashCode();
    }

}
