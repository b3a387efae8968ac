/*
 * Sends API requests over one shared HttpClient with a 20-second timeout and reads each reply as
 * the caller's response type. Any failure ends as null or false rather than an exception, whether
 * it is a network error, a timeout, an error status or bad JSON, so callers test the result.
 */
using Ixtedex.SyveNix.Gun.Models.API.DTO;
using Ixtedex.SyveNix.Gun.Models.Common;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Ixtedex.SyveNix.Gun.Models.API
{
    /// <summary>
    /// Posts each request as JSON to the API URL followed by the request's method name.
    /// </summary>
    public class APIRequestHandler : IAPIRequestHandler
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };

        public async Task<T> DoRequest<T>(IxtedexAPIRequest request, string customAPIUrl = null) where T : IxtedexAPIResponse, new()
        {
            try
            {
                var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
                // This is plain concatenation: a base ending in "/api/" with the method
                // "GunGetReservation" gives ".../api/GunGetReservation", so the base needs its
                // trailing slash.
                HttpResponseMessage response = await client.PostAsync((customAPIUrl ?? Settings.Instance.ApiUrl) + request.Method, content);
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<bool> IsConnected(string customAPIUrl = null)
        {
            try
            {
                // Any HTTP answer counts as connected, even an error status.
                await client.GetAsync(customAPIUrl ?? Settings.Instance.ApiUrl);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
