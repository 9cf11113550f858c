/*
 * Converts server transfer objects into the app's model types. The main path is Map on
 * RemoteTaskDeliveryInfo. In debug environments the delivery is first passed to PaEventTester. It
 * then becomes a plain Alert or a PersonnelAccountabilityEvent, depending on whether it carries an
 * accountability ID, and MapRemoteAlert fills the fields both types share. Smaller Map overloads
 * convert settings, attachments, response options, recipients and user details, and some are
 * reused inside the alert mapping.
 */
using GarvaRel.Shared.Network.DataTransfer;
using GarvaRel.Shared.Network.Debug;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.PersonnelAccountability;
using GarvaRel.Shared.Registration;
using GarvaRel.Shared.Utils;
using GeoJSON.Net.Feature;
using Newtonsoft.Json;
using Shared.Interface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarvaRel.Shared.Network
{
    internal static class MappingExtensions
    {
        /// <summary>
        /// Delivery statuses that count as read. MapRemoteAlert sets IsRead when the parsed status
        /// is one of these five.
        /// </summary>
        private static readonly List<AlertStatus> readStatuses = new List<AlertStatus>
        {
            AlertStatus.Sent, AlertStatus.Ipc, AlertStatus.Error, AlertStatus.Error2, AlertStatus.Done,
        };

        /// <summary>
        /// Copies the server settings onto a new Organization. The three dictionaries are new ones
        /// built with ToDictionary, not the remote instances.
        /// </summary>
        internal static Organization Map(this RemoteSettings remoteSettings, VerifiedEmail verifiedEmail, OrganizationUser user)
        {
            return new Organization(verifiedEmail, user)
            {
                DebugEmailAddress = remoteSettings.DebugEmailAddress,
                DefaultPhotoQuality = remoteSettings.DefaultPhotoQuality,
                DefaultVideoQuality = remoteSettings.DefaultVideoQuality,
                IwsBaseUrl = remoteSettings.IwsBaseUrl,
                IwsVersion = remoteSettings.IwsVersion,
                IwsID = remoteSettings.IwsId,
                TrackingInterval = remoteSettings.TrackerDefaultSecInterval,
                EmergencyContactNumber = remoteSettings.VpsResource.EmergencyContactNumber,
                LogoId = remoteSettings.VpsResource.LogoMediaId,
                Name = remoteSettings.VpsResource.VpsName,
                MobileFeatures = remoteSettings.MobileFeatureEnabled.ToDictionary(p => p.Key, p => p.Value),
                MobileFlags = remoteSettings.MobileFlags.ToDictionary(p => p.Key, p => p.Value),
                OtherSettings = remoteSettings.OtherSettings.ToDictionary(p => p.Key, p => p.Value),
                VpsId = remoteSettings.VpsResource.VpsId,
                UserLocationPreference = remoteSettings.UserLocationPreference,
                ShowDeviceLocationDialog = remoteSettings.ShowDeviceLocationDialog
            };
        }

        /// <summary>
        /// An accountability block with a null or empty Id is treated as absent.
        /// </summary>
        internal static bool IsInvalid(this RemotePersonnelAccountabilityInfo paInfo)
        {
            return string.IsNullOrEmpty(paInfo.Id);
        }

        internal static Alert Map(this RemoteTaskDeliveryInfo remoteTaskDeliveryInfo, int organizationId)
        {
            var remoteAlert = remoteTaskDeliveryInfo.AlertMessageInfo;
            // PreProcessAlert runs before the accountability check, so whatever PaEventTester
            // changes on the delivery is seen by the branch below.
            if (DiContainer.Default.Resolve<IEnvironment>().IsDEBUG)
            {
                PreProcessAlert(remoteTaskDeliveryInfo);
            }

            RemotePersonnelAccountabilityInfo paInfo = remoteAlert.PaEventInfo;
            Alert alert;
            // A missing or ID-less accountability block gives a plain Alert. Otherwise the
            // delivery becomes a PersonnelAccountabilityEvent.
            if (paInfo == null || paInfo.IsInvalid())
            {
                alert = CreateAlert(organizationId, remoteTaskDeliveryInfo);
            }
            else
            {
                alert = CreatePersonnelAccountabilityEvent(organizationId, remoteTaskDeliveryInfo);
            }

            // This runs after either creator, so its values overwrite any shared fields they set.
            MapRemoteAlert(remoteTaskDeliveryInfo, remoteAlert, alert);
            return alert;
        }

        /// <summary>
        /// StartDate is in seconds and is converted with SecToDateTime.
        /// </summary>
        private static Alert CreateAlert(int organizationId, RemoteTaskDeliveryInfo remoteTaskDeliveryInfo)
        {
            RemoteAlert remoteAlert = remoteTaskDeliveryInfo.AlertMessageInfo;
            return new Alert(organizationId)
            {
                Body = remoteAlert.MessageBody,
                Title = remoteAlert.MessageTitle,
                Start = remoteAlert.StartDate.SecToDateTime(),
            };
        }

        private static void PreProcessAlert(RemoteTaskDeliveryInfo remoteTaskDeliveryInfo)
        {
            PaEventTester paEventTester = new PaEventTester();
            paEventTester.ProcessAlert(remoteTaskDeliveryInfo); 
        }

        private static Alert CreatePersonnelAccountabilityEvent(int organizationId, RemoteTaskDeliveryInfo remoteTaskDeliveryInfo)
        {
            RemoteAlert remoteAlert = remoteTaskDeliveryInfo.AlertMessageInfo;
            PersonnelAccountabilityEvent alert = new PersonnelAccountabilityEvent(organizationId);
            RemotePersonnelAccountabilityInfo paInfo = remoteAlert.PaEventInfo;
            // EventEndTime falls back to the alert's EndDate when the accountability end is 0 or
            // less. A null Target defaults to "usr".
            alert.PersonnelAccountabilityInfo = new PersonnelAccountabilityInfo
            {
                Title = remoteAlert.MessageTitle,
                RemoteId = paInfo.Id,
                When = remoteAlert.StartDate.SecToDateTime(),
                Description = remoteAlert.MessageBody,
                Type = paInfo.AlertType,                                          
                EventEndTime = paInfo.EventEndTime > 0 ? paInfo.EventEndTime.SecToDateTime() : remoteAlert.EndDate.SecToDateTime(),
                Target = paInfo.Target != null ? paInfo.Target : "usr",
            };

            // Target is compared ignoring case and surrounding spaces, so " OPR " also takes this
            // branch. This branch uses the alert's own title and body, plus the officer's org
            // code, which is null when there is no officer info.
            if (alert.PersonnelAccountabilityInfo.Target.ToLower().Trim().Equals("opr"))
            {
                alert.Title = remoteAlert.MessageTitle.Trim();
                alert.Body = remoteAlert.MessageBody.Trim();
                alert.OrgCode = remoteAlert.AccountabilityOfficerInfo == null ? null : remoteAlert.AccountabilityOfficerInfo.OrgCode;
            }
            else
            {
                // Any other target uses the accountability block's own title and description.
                alert.Title = paInfo.Title.Trim();
                alert.Body = paInfo.Description.Trim();
            }

            // Start comes from the accountability EventTime rather than the alert's StartDate.
            alert.Start = paInfo.EventTime.SecToDateTime();
            // MapRemoteAlert, which runs after this method, assigns End again from
            // remoteAlert.EndDate.
            alert.End = paInfo.EventEndTime > 0 ? paInfo.EventEndTime.SecToDateTime() :
                remoteAlert.EndDate.SecToDateTime();
            return alert;
        }

        /// <summary>
        /// Fills the fields that every alert type shares, from the delivery and its message.
        /// </summary>
        private static void MapRemoteAlert(RemoteTaskDeliveryInfo remoteTaskDeliveryInfo, RemoteAlert remoteAlert, Alert alert)
        {
            alert.RemoteId = remoteTaskDeliveryInfo.DeliveryTaskId;
            alert.End = remoteAlert.EndDate.SecToDateTime();
            alert.Status = AlertStatus.Parse(remoteTaskDeliveryInfo.Status);
            alert.MessageId = remoteAlert.AlertMessageId;
            alert.ExternalDeviceId = remoteTaskDeliveryInfo.ExternalDeviceId;
            alert.IsEmergency = remoteAlert.Emergency;
            alert.Publisher = remoteAlert.Publisher;
            // A null options list becomes an empty list. The attachments below are handled the
            // same way.
            alert.Responses = remoteAlert.ResponseOptions == null ? new List<ResponseOption>()
                : remoteAlert.ResponseOptions.Select(r => Map(r)).ToList();
            alert.RepliedResponseRemoteId = remoteTaskDeliveryInfo.StatusResponseId;
            alert.Replied = remoteTaskDeliveryInfo.StatusUpdatedOn.SecToDateTime();
            alert.SystemName = remoteAlert.SystemName;
            alert.Url = remoteAlert.MessageUrl;
            alert.Recipient = remoteTaskDeliveryInfo.Recipient == null ? null : Map(remoteTaskDeliveryInfo.Recipient);
            alert.GeoJson = remoteAlert.GeoJson == null ? null : JsonConvert.DeserializeObject<FeatureCollection>(remoteAlert.GeoJson);
            alert.IsFull = remoteTaskDeliveryInfo.IsFull;
            alert.IsRead = readStatuses.Contains(alert.Status);
            // Attachments whose MIME type and file name map to MediaType.Other are dropped.
            alert.AlertAttachments = remoteAlert.AlertAttachments == null ?
                new List<AlertAttachmentFile>() :
                remoteAlert.AlertAttachments.Select(r => Map(r)).Where(a => a.MainMimeType.ToMediaType(a.MainFileName) != MediaType.Other).ToList();
            // A priority name that Enum.Parse rejects makes it throw, and the priority is stored
            // as Unknown. A null priority leaves Priority unchanged.
            try
            {
                if (remoteAlert.Priority != null)
                {
                    alert.Priority = (AlertPriority)Enum.Parse(typeof(AlertPriority), remoteAlert.Priority);
                }
            }
            catch
            {
                alert.Priority = AlertPriority.Unknown;
            }
            // A null category leaves Category unchanged. A string that TryParse rejects becomes
            // Other.
            try
            {
                if (remoteAlert.Category != null)
                {
                    AlertCategory eNum;
                    if (Enum.TryParse(remoteAlert.Category, out eNum))
                        alert.Category = eNum;
                    else
                        alert.Category = AlertCategory.Other;
                }

            }
            catch
            {
                alert.Category = AlertCategory.Other;
            }
        }
        

        internal static AlertAttachmentFile Map(this RemoteAlertAttachment remoteAlertAttachment)
        {
            return new AlertAttachmentFile
            {
                MainMediaId = remoteAlertAttachment.MediaId,
                MainMimeType = remoteAlertAttachment.MimeType,
                MainFileName = remoteAlertAttachment.Filename,
                ThumbnailId = remoteAlertAttachment.ThumbnailId,
            };
        }

        internal static ResponseOption Map(this RemoteResponseOption remoteOption)
        {
            return new ResponseOption
            {
                CallBridgeNumber = remoteOption.CallBridgeNumber,
                RemoteId = remoteOption.OptionId,
                Text = remoteOption.ResponseText
            };
        }

        internal static Recipient Map(this RemoteRecipientInfo remoteInfo)
        {
            return new Recipient
            {
                Id = remoteInfo.RecipientId,
                Name = remoteInfo.DisplayName,
            };
        }

        /// <summary>
        /// Copies the verified user's token, operator details, PIN and ID into an OrganizationUser.
        /// </summary>
        internal static OrganizationUser Map(this VerifyDeviceAddressResult remoteUserDetails)
        {
            return new OrganizationUser
            {
                AuthToken = remoteUserDetails.AuthToken,
                IsOperator = remoteUserDetails.IsOperator,
                OperatorId = remoteUserDetails.OperatorId,
                OperatorUserName = remoteUserDetails.OperatorUsername,
                Pin = remoteUserDetails.Pin,
                UserId = remoteUserDetails.UserId
            };
        }
    }
}
