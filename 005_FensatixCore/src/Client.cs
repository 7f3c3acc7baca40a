using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core
{
    /// <summary>
    /// A customer. The name is built from FirstName and OtherNames. A positive CurrentBalance is
    /// money the client owes, a negative one money paid in advance.
    /// </summary>
    public class Client : NamedBusinessObject, IClient
    {
        private Copayer? copayer;

        /// <summary>
        /// Joined with one space and trimmed, so a client without other names is just FirstName.
        /// </summary>
        public override string Name { get => $"{FirstName} {OtherNames}".Trim(); }
        public string FirstName { get; set; }
        public string OtherNames { get; set; }
        public string Address { get; set; } = "";
        public string Phone { get; set; } = "";
        public string Email { get; set; } = "";
        public string City { get; set; } = "";
        public string Country { get; set; } = "";
        public string AccountNumber { get; set; } = "";
        public decimal OpeningBalance { get; set; }
        public decimal CurrentBalance { get; set; }
        public decimal CreditLimit { get; set; }
        public DateTime LastVisit { get; set; }

        /// <summary>
        /// The copayer who shares this client's bills, if any. Setting it also sets CopayerId and
        /// CopayerName; null clears both.
        /// </summary>
        public Copayer? Copayer
        {
            get => copayer;
            set
            {
                copayer = value;
                CopayerId = value?.ID;
                CopayerName = value?.Name ?? "";
            }
        }

        public int? CopayerId { get; set; }
        public string CopayerName { get; set; } = "";

        public Client(string firstName, int createdBy, string? otherNames = null)
        {
            FirstName = firstName;
            OtherNames = otherNames ?? "";
            AssociatedUser = createdBy;
        }

        public IClient? ShallowCopy() => (IClient)MemberwiseClone();
    }
}
