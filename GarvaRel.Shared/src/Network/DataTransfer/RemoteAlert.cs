/*
 * Shape of an alert delivered to the device, along with the accountability officer's org code.
 * Dates are held as long values. PaEventInfo carries personnel accountability data, which the
 * debug tester fills from a specially formatted title.
 */
using System.Collections.Generic;

namespace GarvaRel.Shared.Network.DataTransfer
{
    public class AccountabilityOfficerInfo
    {
        public string OrgCode { get; set; }
    }

    public class RemoteAlert
    {
        public string AlertMessageId { get; set; }
        public string MessageTitle { get; set; }
        public string MessageBody { get; set; }
        public string MessageOrg { get; set; }
        public long StartDate { get; set; }
        public long EndDate { get; set; }
        public long SentDate { get; set; }
        public string AlertType { get; set; }
        public bool Emergency { get; set; }
        public string MessageUrl { get; set; }
        public string SystemName { get; set; }
        public string TtsMessage { get; set; }

        public List<RemoteResponseOption> ResponseOptions { get; set; }
        public string AlertId { get; set; }

        public string Publisher { get; set; }

        public string Priority { get; set; }
        public string Category { get; set; }
        public string GeoJson { get; set; }

        public RemotePersonnelAccountabilityInfo PaEventInfo { get; set; }

        public AccountabilityOfficerInfo AccountabilityOfficerInfo { get; set; }
        public List<RemoteAlertAttachment> AlertAttachments { get; set; }

        /// <summary>
        /// Starts as "true", and the setter maps null or empty back to "true", so PlaySound is
        /// never null or empty. Any other text, such as "false", is kept as given.
        /// </summary>
        private string _playSound = "true";
        public string PlaySound { get => this._playSound; set
            {
                if(string.IsNullOrEmpty(value))
                {
                    _playSound = "true";
                }
                else
                {
                    _playSound = value;
                }
            }
        }
        public string AdditionalInfo { get; set; }
    }
}
