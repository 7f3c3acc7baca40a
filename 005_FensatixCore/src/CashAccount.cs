/*
 * Describes one cash or bank account. A notification is raised only when a property actually gets
 * a different value, so assigning the current value again refreshes nothing.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core
{
    /// <summary>
    /// An account money is paid into and out of: cash at hand or a bank (EFT) account. Every
    /// property raises PropertyChanged, so the account lists shown in grids follow edits.
    /// </summary>
    public class CashAccount : NamedBusinessObject, INotifyPropertyChanged
    {
        private string accountNumber;
        private string description;
        private decimal openingBalance;
        private decimal currentBalance;
        private CashAccountType accountType;

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Compares with the stored name first, the same rule SetProperty keeps for the other
        /// properties.
        /// </summary>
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

        public string AccountNumber { get => accountNumber; set => SetProperty(value, ref accountNumber); }
        public string Description { get => description; set => SetProperty(value, ref description); }
        public decimal OpeningBalance { get => openingBalance; set => SetProperty(value, ref openingBalance); }
        public decimal CurrentBalance { get => currentBalance; set => SetProperty(value, ref currentBalance); }
        public CashAccountType AccountType { get => accountType; set => SetProperty(value, ref accountType); }

        public CashAccount(string accountName, int createdBy, string acctNum = "", string desc = "")
        {
            Name = accountName;
            AssociatedUser = createdBy;
            // Written to the fields directly, so these two raise no notification. Opening and
            // current balance start at zero, and the account type at its enum default.
            accountNumber = acctNum;
            description = desc;
        }

        /// <summary>
        /// Compares with object.Equals, and the caller's property name fills propertyName. For
        /// example, setting CurrentBalance from 50 to 50 raises nothing, while 50 to 60 raises
        /// "CurrentBalance".
        /// </summary>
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
