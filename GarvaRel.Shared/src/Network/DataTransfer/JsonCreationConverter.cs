/*
 * Base Json.NET converter that lets a subclass pick the concrete instance for a JSON object before
 * its properties are filled.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarvaRel.Shared.Network.DataTransfer
{
    // Define an abstract creation converter capable of handling any type deriving from a specified base class
    public abstract class JsonCreationConverter<T> : JsonConverter where T : class
    {
        /// <summary>
        /// Receives the whole JSON object, so the choice of type can depend on its fields.
        /// Returning null makes ReadJson return null without populating anything.
        /// </summary>
        protected abstract T Create(Type objectType, JObject jObject);

        public override bool CanConvert(Type objectType)
        {
            return typeof(T).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            // The object is loaded once, and Populate reads it again through a new reader, so the
            // fields Create inspected are the same ones filled in.
            var jObject = JObject.Load(reader);
            var target = Create(objectType, jObject);
            if (target != null)
                serializer.Populate(jObject.CreateReader(), target);
            return target;
        }
    }
}
