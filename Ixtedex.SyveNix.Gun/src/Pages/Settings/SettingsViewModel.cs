/*
 * Lets the user view and edit two URLs held in Models.Common.Settings.Instance. The page-appearing
 * command copies them into bindable properties, and the save command writes them back, shows a
 * toast, then replaces the main page with a new AppShell. Both commands do their work inside
 * Task.Run, between ActivityIndicator(true) and ActivityIndicator(false).
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Ixtedex.SyveNix.Gun.Helpers.Tools;
using Ixtedex.SyveNix.Gun.Pages.Apps;
using Ixtedex.SyveNix.Gun.Pages.BaseViewModels;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;

namespace Ixtedex.SyveNix.Gun.Pages.Settings
{
  public class SettingsViewModel : ViewModelBase
  {
    /// <summary>
    /// Resolved once in the constructor; supplies the localized text for the save toast.
    /// </summary>
    private readonly LocalizationResourceManager resources;
    
    public SettingsViewModel()
    {
      resources = DependencyService.Get<LocalizationResourceManager>();
    }

    private string apiUrl;
    public string ApiUrl
    {
      get => apiUrl;
      set => Set(ref apiUrl, value);
    }
    
    private string updateUrl;
    public string UpdateUrl
    {
      get => updateUrl;
      set => Set(ref updateUrl, value);
    }

    public ICommand PageAppearingCommand => new AsyncCommand(OnPageAppearing);
    
    private async Task OnPageAppearing()
    {
      await Task.Run(async () =>
      {
        await ActivityIndicator(true);

        // Bound properties are assigned here on the main thread rather than on the Task.Run
        // thread.
        await MainThread.InvokeOnMainThreadAsync(() =>
        {
          ApiUrl = Models.Common.Settings.Instance.ApiUrl;
          UpdateUrl = Models.Common.Settings.Instance.UpdateUrl;
        });
        
        await ActivityIndicator(false);
      });
    }
    
    public ICommand SaveCommand => new AsyncCommand(OnSave);
    
    private async Task OnSave()
    {
      await Task.Run(async () =>
      {
        await ActivityIndicator(true);

        // These writes stay on the background thread; only the page swap below is marshalled to
        // the main thread.
        Models.Common.Settings.Instance.ApiUrl = ApiUrl;
        Models.Common.Settings.Instance.UpdateUrl = UpdateUrl;
        
        await Toast.SendMessage(resources.GetValue("SettingsSaved"));

        await MainThread.InvokeOnMainThreadAsync(() =>
        {
          // Runs after the settings are stored and the toast is sent; assigning MainPage must
          // happen on the main thread.
          Application.Current.MainPage = new AppShell();
        });
        
        await ActivityIndicator(false);
      });
    }
  }
}
