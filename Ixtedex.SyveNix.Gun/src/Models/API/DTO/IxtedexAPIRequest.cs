using Newtonsoft.Json;

namespace Ixtedex.SyveNix.Gun.Models.API.DTO
{
    /// <summary>
    /// A request to the API: posted as JSON to the API URL followed by its method name.
    /// </summary>
    public class IxtedexAPIRequest
    {
        public IxtedexAPIRequest(string method)
        {
            Method = method;
        }

        [JsonIgnore]
        public string Method { get; }

        public string Barcode { get; set; }
    }
}
