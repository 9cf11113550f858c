/*
 * Debug helper that rewrites an alert whose title starts with a PA marker into a personnel
 * accountability alert, stripping the marker and attaching event info.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network.DataTransfer;
using System.Text.RegularExpressions;

namespace GarvaRel.Shared.Network.Debug
{
    public class PaEventTester
    {
        /// <summary>
        /// Matches titles such as PA-42-start Fire drill in any letter case. Group 1 captures 42,
        /// and group 3 captures the text after one whitespace character, here Fire drill.
        /// </summary>
        const string pattern = @"^PA-(\d+)-(start|reminder|end|close)\s(.*)$";
        static readonly Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);

        public PaEventTester()
        {
        }

        public void ProcessAlert(RemoteTaskDeliveryInfo remoteTaskDeliveryInfo)
        {
            RemoteAlert alert = remoteTaskDeliveryInfo.AlertMessageInfo;
            if (alert.MessageTitle == null)
            {
                return;
            }
            Match m = regex.Match(alert.MessageTitle);
            if (!m.Success)
            {
                return;
            }
            string paid = m.Groups[1].Value;
            string title = m.Groups[3].Value;

            // The alert is changed in place. The new info takes the body and start date, and
            // Target is left at its empty default.
            alert.MessageTitle = title;

            alert.PaEventInfo = new RemotePersonnelAccountabilityInfo
            {
                Description = alert.MessageBody,
                EventTime = alert.StartDate,
                Id = paid,
                Title = title
            };
        }

    }
}
