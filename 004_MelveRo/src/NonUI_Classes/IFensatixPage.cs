using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MelveRo.NonUI_Classes
{
    /// <summary>
    /// Base of the pages the main window shows. The window calls ReloadDataAsync each time it
    /// shows a page, and a page sets IsBusy while it loads so that a second reload returns at once.
    /// </summary>
    public abstract class IFensatixPage : UserControl, INotifyPropertyChanged
    {
        private bool isBusy;

        /// <summary>
        /// Raises PropertyChanged for "IsBusy" on every change, which progress bars bind to.
        /// </summary>
        public bool IsBusy
        {
            get => isBusy;
            set => SetProperty(value, ref isBusy);
        }

        public virtual event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Loads the page's data from the server; a page with nothing to load keeps this.
        /// </summary>
        public virtual Task ReloadDataAsync() => Task.CompletedTask;

        /// <summary>
        /// Stores the value and notifies, or returns false without notifying when it is unchanged.
        /// </summary>
        protected virtual bool SetProperty<T>(T value, ref T storage, [CallerMemberName] string propertyName = "")
        {
            if (Equals(storage, value))
                return false;

            storage = value;
            NotifyPropertyChanged(propertyName);
            return true;
        }

        protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
