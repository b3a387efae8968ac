// Stand-in for Xamarin.CommunityToolkit's localization: the app's text resources in the current culture.
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Xamarin.CommunityToolkit.Helpers
{
    public class LocalizationResourceManager : INotifyPropertyChanged
    {
        ResourceManager resourceManager;
        CultureInfo currentCulture = CultureInfo.CurrentUICulture;

        public static LocalizationResourceManager Current { get; } = new LocalizationResourceManager();

        public event PropertyChangedEventHandler PropertyChanged;

        public string this[string text] => GetValue(text);

        /// <summary>
        /// Changing it changes the default culture of the threads and refreshes every translated text.
        /// </summary>
        public CultureInfo CurrentCulture
        {
            get => currentCulture;
            set
            {
                currentCulture = value;
                CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
            }
        }

        public void Init(ResourceManager resource, CultureInfo initialCulture)
        {
            resourceManager = resource;
            CurrentCulture = initialCulture;
        }

        public string GetValue(string text) => resourceManager.GetString(text, CurrentCulture);
    }
}
