/*
 * Adapts ObjectsParser to IRestSerializer for reading responses only. Deserialize delegates to the
 * parser, Serialize always throws NotSupportedException, and the reported media type is JSON.
 */
using GarvaRel.Shared.Network.DataTransfer;
using Shared.Network.DataTransfer;
using System;

namespace GarvaRel.Shared.Network
{
    public class PssSerializer : IRestSerializer
    {
        private readonly ObjectsParser parser;

        public PssSerializer()
        {
            this.parser = new ObjectsParser();
        }

        public string Serialize(object value)
        {
            throw new NotSupportedException();
        }

        public T Deserialize<T>(string value)
        {
            return parser.Deserialize<T>(value);
        }

        public string MediaType
        {
            get { return "application/json"; }
        }
    }
}
