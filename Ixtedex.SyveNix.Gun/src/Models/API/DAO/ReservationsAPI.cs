/*
 * Wraps the two reservation calls around the registered request handler and reduces each reply to
 * the reservation or a success flag. SendReservation is true only for a reply with Success true.
 */
using Ixtedex.SyveNix.Gun.Models.API.DTO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Ixtedex.SyveNix.Gun.Models.API.DAO
{
    public class ReservationsAPI : IReservationsAPI
    {
        /// <summary>
        /// Resolved when this object is built, so the handler must already be registered; App
        /// registers it first.
        /// </summary>
        private readonly IAPIRequestHandler requestHandler = DependencyService.Get<IAPIRequestHandler>();

        /// <summary>
        /// Null when the API gives no answer or an unsuccessful one.
        /// </summary>
        public async Task<Reservation> GetReservation(string barcode)
        {
            Reservation reservation = await requestHandler.DoRequest<Reservation>(new IxtedexAPIRequest("GunGetReservation") { Barcode = barcode });
            return reservation?.Success == true ? reservation : null;
        }

        public async Task<bool> SendReservation(GunSendReservationAPIRequest apiRequest) =>
            (await requestHandler.DoRequest<IxtedexAPIResponse>(apiRequest))?.Success == true;
    }
}
