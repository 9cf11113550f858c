/*
 * Result of registering a device address: device, provider and user ids, the server URL and a
 * token.
 */
namespace GarvaRel.Shared.Network.DataTransfer
{
    public class RegisterDeviceAddressResult
    {
        public string DeviceId { get; set; }

        public string ProviderId { get; set; }

        public string ServerUrl { get; set; }

        public string Token { get; set; }

        public string UserId { get; set; }
    }
}
