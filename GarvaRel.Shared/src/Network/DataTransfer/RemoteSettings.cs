/*
 * Settings block of the mobile configuration, with key/value lists for feature switches, flags and
 * other settings.
 */
using System.Collections.Generic;

namespace GarvaRel.Shared.Network.DataTransfer
{
    public class RemoteSettings
    {
        public RemoteSettings()
        {
            // Only MobileFlags starts as an empty list; the other lists stay null until assigned.
            MobileFlags = new List<ResultPair<bool>>();
        }

        public string DebugEmailAddress { get; set; }

        public int DefaultPhotoQuality { get; set; }

        public int DefaultVideoQuality { get; set; }

        public string IwsBaseUrl { get; set; }

        public string IwsVersion { get; set; }

        public string IwsId { get; set; }

        public List<ResultPair<bool>> MobileFeatureEnabled { get; set; }

        public List<ResultPair<bool>> MobileFlags { get; set; }

        public List<ResultPair<string>> OtherSettings { get; set; }

        public int TrackerDefaultSecInterval { get; set; }

        public RemoteVpsResource VpsResource { get; set; }
        public bool UserLocationPreference { get; set; }
        /// <summary>
        /// Defaults to true and stays true unless a value is assigned.
        /// </summary>
        public bool ShowDeviceLocationDialog { get; set; } = true;
    }
}
