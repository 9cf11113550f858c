/*
 * Defines data holders for a remote delivery task: its alert, its recipient, and its status with
 * an update time and response id. Neither class has any behaviour. Their parameterless
 * constructors let the objects be created empty and filled in by property setters.
 */
using GarvaRel.Shared.Network.DataTransfer;
using GarvaRel.Shared.Utils;

using Newtonsoft.Json;

namespace GarvaRel.Shared.Model
{
    public class RemoteTaskDeliveryInfo
    {
        public bool IsFull { get; set; }

        public string DeliveryTaskId { get; set; }

        public string ExternalDeviceId { get; set; }

        public RemoteAlert AlertMessageInfo { get; set; }

        public RemoteRecipientInfo Recipient { get; set; }

        public string Status { get; set; }

        public long StatusUpdatedOn { get; set; }

        public int StatusResponseId { get; set; }

        public RemoteTaskDeliveryInfo()
        {
        }
    }

    public class RemoteRecipientInfo
    {
        public string RecipientId { get; set; }

        public string DisplayName { get; set; }

        public RemoteRecipientInfo()
        {
        }
    }
}
