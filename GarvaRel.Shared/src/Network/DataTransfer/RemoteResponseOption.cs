/*
 * One response choice of a received alert, with its id, text and call bridge number.
 */
namespace GarvaRel.Shared.Network.DataTransfer
{
    public class RemoteResponseOption
    {
        public int OptionId { get; set; }

        public string ResponseText { get; set; }

        public string CallBridgeNumber { get; set; }
    }
}
