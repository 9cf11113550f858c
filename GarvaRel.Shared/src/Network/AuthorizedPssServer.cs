/*
 * Wraps the PSS server for one signed-in organization user. The constructor passes an empty URL to
 * the base, then calls CreateRestClient for the given organization and regional URL with two
 * default headers: the user's auth token and the client type reported by the resolved device
 * utilities. The device identifier is read from Settings once, when the object is constructed.
 */
using System.Collections.Specialized;

using GarvaRel.Shared.Registration;
using GarvaRel.Shared.Utils;


namespace GarvaRel.Shared.Network
{

    public class AuthorizedPssServer :
        PssServer
    {

        readonly OrganizationUser user;

        public OrganizationUser User
        {
            get
            {
                return user;
            }
        }

        readonly string udid;

        public string Udid
        {
            get
            {
                return udid;
            }
        }

        public AuthorizedPssServer(string pssUrl, OrganizationUser user, int orgId) : base("", null)
        {
            var deviceType = DiContainer.Default.Resolve<IDeviceUtils>().GarvarelClientType();

            var postHeaders = new NameValueCollection();
            postHeaders.Add("authKey", user.AuthToken);

            postHeaders.Add("x-garvarel-client", deviceType);


            CreateRestClient(orgId, pssUrl, postHeaders);
            Logger.Verbose("Regional PSS Url:" + pssUrl);

            udid = Settings.Instance.Udid;
            this.user = user;
        }

    }
}
