/*
 * Drives the reservation page opened from a scan. When the page appears, it loads and shows the
 * reservation named by the Barcode query value. Plus and minus keep each product's count between 0
 * and its places left, and Send posts the counts. Both flows run on the thread pool, marshal UI
 * changes to the main thread and hold the busy flag while they run.
 */
using Ixtedex.SyveNix.Gun.Helpers.Tools;
using Ixtedex.SyveNix.Gun.Models.API;
using Ixtedex.SyveNix.Gun.Models.API.DAO;
using Ixtedex.SyveNix.Gun.Models.API.DTO;
using Ixtedex.SyveNix.Gun.Pages.BaseViewModels;
using Ixtedex.SyveNix.Gun.Services.Audio;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Ixtedex.SyveNix.Gun.Pages.Reservations
{
    /// <summary>
    /// Backs the reservation page of a scanned code: its products' participants are counted, then
    /// sent to the API.
    /// </summary>
    [QueryProperty(nameof(Barcode), "barcode")]
    public class ReservationViewModel : ViewModelBase
    {
        #region Private variables
        private readonly LocalizationResourceManager resources;
        private readonly IReservationsAPI reservationsAPI;
        private readonly IAPIRequestHandler requestHandler;
        private readonly IAudioPlayer audioPlayer;
        private string reservationTitle;
        private string dateToDisplay;
        private List<LinkedProduct> linkedProducts;
        #endregion

        #region Constructor
        public ReservationViewModel()
        {
            resources = DependencyService.Get<LocalizationResourceManager>();
            reservationsAPI = DependencyService.Get<IReservationsAPI>();
            requestHandler = DependencyService.Get<IAPIRequestHandler>();
            audioPlayer = DependencyService.Get<IAudioPlayer>();
        }
        #endregion

        #region Public proprieties
        /// <summary>
        /// Filled by Shell from the "barcode" query value; it raises no change notification.
        /// </summary>
        public string Barcode { get; set; }
        public string ReservationTitle { get => reservationTitle; set => Set(ref reservationTitle, value); }
        public string DateToDisplay { get => dateToDisplay; set => Set(ref dateToDisplay, value); }
        /// <summary>
        /// Replacing the list raises a notification; the counts inside it notify through
        /// LinkedProduct itself.
        /// </summary>
        public List<LinkedProduct> LinkedProducts { get => linkedProducts; set => Set(ref linkedProducts, value); }
        #endregion

        #region Command
        public ICommand PageAppearingCommand => new AsyncCommand(OnPageAppearing);
        public ICommand MinusCommand => new Command<LinkedProduct>(product => product.ActualCount = System.Math.Max(product.ActualCount - 1, 0));
        /// <summary>
        /// The count is capped at the places left: with UsageLeft 3, a count of 3 stays 3, and with
        /// UsageLeft 0 it never leaves 0.
        /// </summary>
        public ICommand AddCommand => new Command<LinkedProduct>(product => product.ActualCount = System.Math.Min(product.ActualCount + 1, product.UsageLeft));
        public ICommand SendCommand => new AsyncCommand(OnSend);
        #endregion

        #region Private method
        private async Task OnPageAppearing()
        {
            await Task.Run(async () =>
            {
                await ActivityIndicator(true);
                // Null both for no answer and for an unsuccessful reply, so a connection check
                // picks the message.
                Reservation reservation = await reservationsAPI.GetReservation(Barcode);
                if (reservation == null)
                {
                    // Any reply from the base URL means the server is reachable, so the barcode is
                    // taken as unknown.
                    string message = await requestHandler.IsConnected() ? "UnknownReservation" : "NoConnection";
                    await Error(message);
                    await Router.GoTo("//reservation");
                }
                else await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    ReservationTitle = reservation.Title;
                    // Uses the long date pattern "D" in the app's chosen culture, not the thread's
                    // culture.
                    DateToDisplay = reservation.Date.ToString("D", resources.CurrentCulture);
                    // The reply's own product objects are bound, so the counts edited on the page
                    // are the ones later sent.
                    LinkedProducts = reservation.LinkedProducts;
                });
                await ActivityIndicator(false);
            });
        }

        private async Task Error(string message)
        {
            await audioPlayer.PlayAlert();
            await Toast.SendMessage(resources.GetValue(message), Color.White, Color.Crimson);
        }
        #endregion

        #region Event click
        private async Task OnSend()
        {
            await Task.Run(async () =>
            {
                await ActivityIndicator(true);
                var request = new GunSendReservationAPIRequest { Barcode = Barcode, LinkedProducts = LinkedProducts };
                // False for no reply or for Success false; the page stays open so the counts can
                // be sent again.
                if (await reservationsAPI.SendReservation(request))
                {
                    await Toast.SendMessage(resources.GetValue("ReservationSent"));
                    await Router.GoTo("//reservation");
                }
                else await Error("SendError");
                await ActivityIndicator(false);
            });
        }
        #endregion
    }
}
