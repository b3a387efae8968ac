using System.Collections.Generic;

namespace Ixtedex.SyveNix.Gun.Models.API.DTO
{
    /// <summary>
    /// The participants counted for each linked product of the scanned reservation.
    /// </summary>
    public class GunSendReservationAPIRequest : IxtedexAPIRequest
    {
        public GunSendReservationAPIRequest() : base("GunSendReservation")
        {
        }

        public List<LinkedProduct> LinkedProducts { get; set; }
    }
}
