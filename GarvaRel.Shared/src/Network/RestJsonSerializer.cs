/*
 * Implements IRestSerializer with Newtonsoft.Json's default settings and reports
 * "application/json" as the media type of the text it produces.
 */
using Newtonsoft.Json;

namespace GarvaRel.Shared.Network
{
    public class RestJsonSerializer : IRestSerializer
    {
        public string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public string MediaType
        {
            get { return "application/json"; }
        }

        public T Deserialize<T>(string value)
        {
            return JsonConvert.DeserializeObject<T>(value);
        }
    }
}
