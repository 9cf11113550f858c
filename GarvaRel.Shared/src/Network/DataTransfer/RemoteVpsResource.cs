/*
 * Organization resource details: emergency contact number, logo media id, name and id.
 */
namespace GarvaRel.Shared.Network.DataTransfer
{
    public class RemoteVpsResource
    {
        public string EmergencyContactNumber { get; set; }

        public string LogoMediaId { get; set; }

        public string VpsName { get; set; }

        public string VpsId { get; set; }
    }
}
