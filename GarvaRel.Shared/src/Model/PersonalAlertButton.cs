/*
 * SQLite row in the PersonalAlertButton table describing an alert button device tied to an
 * organization code, holding its name, identifier, signal strength, battery strength and
 * connection status.
 */
using GarvaRel.Shared.Db;
using SQLite;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.Model
{
    [Table("PersonalAlertButton")]
    public class PersonalAlertButton : Entity
    {
        public PersonalAlertButton() {}

        public string OrgCode { get; set; }

        public string DeviceName { get; set; }

        public string DeviceIdentifier { get; set; }

        public string SignalStrength { get; set; }

        /// <summary>
        /// Battery strength is held as an integer, while signal strength and connection status are
        /// strings.
        /// </summary>
        public int BatteryStrength { get; set; }

        public string ConnectionStatus { get; set; }
    }
}
