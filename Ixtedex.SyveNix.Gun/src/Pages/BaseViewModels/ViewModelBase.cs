using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Ixtedex.SyveNix.Gun.Pages.BaseViewModels
{
    /// <summary>
    /// Change notification for the view models, and the busy state that shows the activity
    /// indicator.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        private bool isBusy;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsBusy { get => isBusy; set => Set(ref isBusy, value); }

        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Shows or hides the activity indicator, from any thread.
        /// </summary>
        protected Task ActivityIndicator(bool isRunning) => MainThread.InvokeOnMainThreadAsync(() => IsBusy = isRunning);
    }
}
