/*
 * Signs the organization user's operator in to the IWS server's SDK interface. ExecuteAsync sends
 * a LOGIN request and returns the session id read from the sessionId element of the answer.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network.DataTransfer.Iws;
using GarvaRel.Shared.Registration;

namespace GarvaRel.Shared.ControlFailover
{
    /// <summary>
    /// Logs the organization's operator in to the SDK interface with the operator's password and
    /// gives the session id later requests carry.
    /// </summary>
    public class PublisherLogin
    {
        private readonly IwsServer server;
        private readonly OrganizationUser user;

        public PublisherLogin(Organization organization, OrganizationUser user)
        {
            server = new IwsServer(organization, null);
            this.user = user;
        }

        public async Task<string> ExecuteAsync(string operatorPassword, CancellationToken token = default(CancellationToken))
        {
            // The payload carries only the LOGIN command. The credentials travel in a Validation
            // built from the stored operator user name and the password passed in, and this class
            // does not keep the password.
            var result = await server.SendAsync<LoginRequestPayload, LoginResponsePayload>(
                new LoginRequestPayload(), new Validation(user.OperatorUserName, operatorPassword), token);
            return result.SessionId;
        }
    }

    public class LoginRequestPayload : RequestPayload
    {
        public LoginRequestPayload() : base("LOGIN", "")
        {
        }
    }

    public class LoginResponsePayload
    {
        [XmlElement("sessionId")]
        public string SessionId { get; set; }
    }
}
