/*
 * Code behind the main menu page: its two buttons switch the shell to the reservation tab or the
 * settings tab.
 */
using Ixtedex.SyveNix.Gun.Helpers.Tools;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ixtedex.SyveNix.Gun.Pages.Apps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainMenuView : ContentPage
    {
        public MainMenuView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The leading // makes the route absolute, so it replaces the current navigation stack.
        /// </summary>
        private async void OnReservationsClicked(object sender, EventArgs e) => await Router.GoTo("//reservation");

        private async void OnSettingsClicked(object sender, EventArgs e) => await Router.GoTo("//settings");
    }
}
