/*
 * Sets up the app at startup: loads the text resources in the saved language, registers the
 * services that view models fetch through DependencyService, adds two pushed detail routes and
 * shows the shell.
 */
using Ixtedex.SyveNix.Gun.Models.API;
using Ixtedex.SyveNix.Gun.Models.API.DAO;
using Ixtedex.SyveNix.Gun.Models.Common;
using Ixtedex.SyveNix.Gun.Pages.Apps;
using Ixtedex.SyveNix.Gun.Pages.Reservations;
using Ixtedex.SyveNix.Gun.Pages.Settings;
using System.Resources;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;

namespace Ixtedex.SyveNix.Gun
{
    public class App : Application
    {
        public App()
        {
            LocalizationResourceManager.Current.Init(
                new ResourceManager("Ixtedex.SyveNix.Gun.src.Resources.AppResources", typeof(App).Assembly),
                Settings.Instance.Language.Value);

            // Registers the instance just initialized, so view models that resolve the resource
            // manager get the loaded language.
            DependencyService.RegisterSingleton(LocalizationResourceManager.Current);
            DependencyService.Register<IAPIRequestHandler, APIRequestHandler>();
            DependencyService.Register<IReservationsAPI, ReservationsAPI>();

            // Relative routes are pushed over the current tab; ScanViewModel reaches the second
            // one as "//reservation/detail?barcode=…".
            Routing.RegisterRoute("settings/content", typeof(SettingsView));
            Routing.RegisterRoute("reservation/detail", typeof(ReservationView));

            MainPage = new AppShell();
        }
    }
}
