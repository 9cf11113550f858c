/*
 * Mobile configuration reply: a wrapper holding a checkpoint value and the settings block.
 */
namespace GarvaRel.Shared.Network.DataTransfer
{
    public class RemoteInnerMobileConfiguration
    {
        public long Checkpoint { get; set; }
        public RemoteSettings Settings { get; set; }
    }

    public class RemoteMobileConfiguration
    {
        public RemoteInnerMobileConfiguration MobileConfiguration { get; set; }
    }
}
