/*
 * The reply to a reservation lookup: a title and date for display, and the linked products whose
 * counts are later sent back.
 */
using System;
using System.Collections.Generic;

namespace Ixtedex.SyveNix.Gun.Models.API.DTO
{
    public class Reservation : IxtedexAPIResponse
    {
        public string Title { get; set; }
        public DateTime Date { get; set; }
        public List<LinkedProduct> LinkedProducts { get; set; }
    }
}
