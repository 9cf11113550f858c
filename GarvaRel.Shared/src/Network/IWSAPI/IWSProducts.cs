/*
 * JSON model, read with Newtonsoft.Json, of the product list an IWS server returns, with each
 * product's API, authentication and token URLs.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GarvaRel.Shared.Network.IWSAPI
{
    /// <summary>
    /// The products an IWS server offers and the URLs of their API.
    /// </summary>
    public class IWSProducts
    {
        /// <summary>
        /// This starts as an empty list, so a response with no Products member leaves it empty
        /// rather than null.
        /// </summary>
        [JsonProperty(PropertyName = "Products")]
        public List<IWSProduct> Products { get; set; } = new List<IWSProduct>();
    }

    public class IWSProduct
    {
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "UrlAPI")]
        public string UrlAPI { get; set; }

        [JsonProperty(PropertyName = "UrlAuthentication")]
        public string UrlAuthentication { get; set; }

        [JsonProperty(PropertyName = "UrlToken")]
        public string UrlToken { get; set; }
    }
}
