/*
 * Pairs a poll's checkpoint value with the remote task deliveries that came with it.
 */
using System.Collections.Generic;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Pollers
{
    public class GetAlertsResult
    {
        public long Checkpoint { get; set; }
        public List<RemoteTaskDeliveryInfo> DeliveryTasks { get; set; }
    }
}
