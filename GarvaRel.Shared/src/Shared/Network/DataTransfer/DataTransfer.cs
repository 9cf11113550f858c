/*
 * Writes DateTime values to JSON as Unix time numbers and reads them back, and deserializes JSON
 * objects with that converter. ObjectsParser builds one serializer at construction and reuses it
 * for every Deserialize call.
 */
namespace Shared.Network.DataTransfer
{
    using GarvaRel.Shared.Utils;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using Newtonsoft.Json.Linq;

    public class UnixDateTimeConverter : DateTimeConverterBase
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var dateTime = (System.DateTime)value;
            writer.WriteValue(dateTime.ToUnixTime());
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The token value is cast to long, so an integer token is required. A string or
            // floating-point token makes the cast throw.
            return ((long)reader.Value).SecToDateTime();
        }
    }

    public class ObjectsParser
    {
        private readonly JsonSerializer serializer;

        public ObjectsParser()
        {
            var settings = new JsonSerializerSettings();
            settings.Converters.Add(new UnixDateTimeConverter());
            this.serializer = JsonSerializer.Create(settings);
        }

        public T Deserialize<T>(string json)
        {
            // JObject.Parse accepts only a JSON object at the top level, so an array or scalar
            // throws.
            return JObject.Parse(json).ToObject<T>(this.serializer);
        }
    }
}
