/*
 * Code-behind for a compiled XAML page whose back button navigates to the "//reservation" route
 * instead of popping the page.
 */
using Ixtedex.SyveNix.Gun.Helpers.Tools;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ixtedex.SyveNix.Gun.Pages.Reservations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReservationView : ContentPage
    {
        public ReservationView()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            Router.GoTo("//reservation");
            // Returning true marks the press as handled, so Xamarin.Forms skips its default back
            // navigation.
            return true;
        }
    }
}
