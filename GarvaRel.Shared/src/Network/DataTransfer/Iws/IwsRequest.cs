/*
 * Envelope for a request sent to the service, generic over the payload type, plus the Validation
 * block that authenticates it. Validation has two modes: a username and password, or a single
 * token. The boolean constructor stores that token either as a session id or as an access token.
 */
using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
    /// <summary>
    /// Serializes as a GarvaRelSdk root holding the client, validation and payload elements.
    /// </summary>
    [XmlRoot("GarvaRelSdk")]
    public class IwsRequest<TRequestPayload> where TRequestPayload : RequestPayload
    {
        [XmlElement("client")]
        public string VpsId { get; set; }

        [XmlElement("validation")]
        public Validation Validation { get; set; }

        [XmlElement("payload")]
        public TRequestPayload Payload { get; set; }

        public IwsRequest(string vpsId)
        {
            VpsId = vpsId;
        }

        public IwsRequest()
        {
        }
    }

    public class Validation
    {
        [XmlElement("username")]
        public string UserName { get; set; }

        [XmlIgnore]
        private char[] password;
        [XmlElement("password")]
        public string Password
        {
            get
            {
                // If no password was set, constructing a string from a null array yields an empty
                // string, so an empty password element is written.
                return new string(this.password);
            }
            set
            {
                password = value.ToCharArray();
            }
        }

        [XmlElement("sessionId")]
        public string SessionId { get; set; }

        [XmlElement("accessToken")]
        public string AccessToken { get; set; }

        public Validation(string userName, string password)
        {
            UserName = userName;
            this.password = password.ToCharArray();
        }
        public Validation(string sessionId, bool isAccessToken)
        {
            // Only one of SessionId or AccessToken is set here. The other stays null, and
            // XmlSerializer leaves null strings out.
            if (!isAccessToken)
                SessionId = sessionId;
            else
                AccessToken = sessionId;
        }
        public Validation() { }
    }
}
