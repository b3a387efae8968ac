using Ixtedex.SyveNix.Gun.Models.API.DTO;
using System.Threading.Tasks;

namespace Ixtedex.SyveNix.Gun.Models.API
{
    /// <summary>
    /// Callers must check DoRequest results for null, which signals an error; a null customAPIUrl
    /// leaves the choice of server to the implementation.
    /// </summary>
    public interface IAPIRequestHandler
    {
        /// <summary>
        /// Executes a request sent to the server and return the expected response
        /// </summary>
        /// <typeparam name="T">Expected response type</typeparam>
        /// <param name="request">The type and content of the request</param>
        /// <returns>The API response (null for errors)</returns>
        Task<T> DoRequest<T>(IxtedexAPIRequest request, string customAPIUrl = null) where T : IxtedexAPIResponse, new();

        /// <summary>
        /// Try to determine if the device is connected to internet
        /// </summary>
        Task<bool> IsConnected(string customAPIUrl = null);
    }
}
