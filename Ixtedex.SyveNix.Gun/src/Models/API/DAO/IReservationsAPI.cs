/*
 * Asynchronous contract for fetching a Reservation by barcode and sending a reservation request
 * that yields a Boolean.
 */
using Ixtedex.SyveNix.Gun.Models.API.DTO;
using System;
using System.Threading.Tasks;

namespace Ixtedex.SyveNix.Gun.Models.API.DAO
{
    public interface IReservationsAPI
    {
        Task<Reservation> GetReservation(string barcode);
        Task<Boolean> SendReservation(GunSendReservationAPIRequest apiRequest);
    }
}
