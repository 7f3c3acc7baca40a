using System.ComponentModel;
using System.Runtime.CompilerServices;
using Fensatix.Core.DTO.Base;

namespace Fensatix.Core
{
    /// <summary>
    /// A person or organisation that pays part of some clients' bills. CurrentBalance is what the
    /// copayer owes. Every property raises PropertyChanged, so the copayer grid follows edits.
    /// </summary>
    public class Copayer : NamedBusinessObject, INotifyPropertyChanged
    {
        private decimal currentBalance;
        private decimal openingBalance;
        private string email = "";
        private string contact = "";
        private string address = "";
        private string phone = "";

        public event PropertyChangedEventHandler? PropertyChanged;

        public override string Name
        {
            get => base.Name;
            set
            {
                if (base.Name == value)
                    return;
                base.Name = value;
                NotifyPropertyChanged();
            }
        }

        public decimal CurrentBalance { get => currentBalance; set => SetProperty(value, ref currentBalance); }
        public decimal OpeningBalance { get => openingBalance; set => SetProperty(value, ref openingBalance); }
        public string Email { get => email; set => SetProperty(value, ref email); }
        public string Contact { get => contact; set => SetProperty(value, ref contact); }
        public string Address { get => address; set => SetProperty(value, ref address); }
        public string Phone { get => phone; set => SetProperty(value, ref phone); }

        public Copayer(string fullName, decimal currentBalance, int createdBy)
        {
            Name = fullName;
            this.currentBalance = currentBalance;
            AssociatedUser = createdBy;
        }

        /// <summary>
        /// A separate object with the same values, so edits to it leave this one as it is until
        /// copied back. The copy starts with no listeners.
        /// </summary>
        public Copayer ShallowCopy()
        {
            var copy = (Copayer)MemberwiseClone();
            copy.PropertyChanged = null;
            return copy;
        }

        private void SetProperty<T>(T value, ref T storage, [CallerMemberName] string propertyName = "")
        {
            if (Equals(storage, value))
                return;

            storage = value;
            NotifyPropertyChanged(propertyName);
        }

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
