/*
 * Email address and device udid sent when registering by email.
 */
namespace GarvaRel.Shared.Network.DataTransfer
{
    public class RemoteEmailRegistration
    {
        public string email { get; set; }

        public string udid { get; set; }
    }
}
