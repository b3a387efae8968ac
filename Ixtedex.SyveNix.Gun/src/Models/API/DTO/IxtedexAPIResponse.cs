/*
 * The success flag that every API reply carries; replies with data extend it.
 */
namespace Ixtedex.SyveNix.Gun.Models.API.DTO
{
    public class IxtedexAPIResponse
    {
        public bool Success { get; set; }
    }
}
