/*
 * Base for business objects that have a name. It adds an inactive flag, and defines equality and
 * hashing by runtime type plus ID.
 */
using System;

namespace Fensatix.Core.DTO.Base
{
    public abstract class NamedBusinessObject : BusinessObject, INamedBusinessObject, IEquatable<NamedBusinessObject?>, IInactivate
    {
        public bool IsInactive { get; set; }

        public virtual string Name { get; set; } = "";
        /// <summary>
        /// Both methods return an already completed task without changing IsInactive.
        /// </summary>
        public Task ActivateAsync(string queryString)
        {
            return Task.CompletedTask;
        }

        public Task InActivateAsync(string queryString)
        {
            return Task.CompletedTask;
        }

        public override string ToString() => Name;

        public bool Equals(NamedBusinessObject? other)
        {
            if (other == null)
                return false;
            // A Customer and a Supplier that both have ID 5 are unequal here but get the same hash
            // code.
            return this.GetType() == other.GetType() && other.ID == ID;
        }

        public override bool Equals(object? obj)
        {
            var item = obj as NamedBusinessObject;
            if (item == null)
                return false;
            return Equals(item);
        }

        public override int GetHashCode() => ID.GetHashCode();
    }
}
