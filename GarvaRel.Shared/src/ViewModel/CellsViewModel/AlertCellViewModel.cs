/*
 * Exposes an Alert's state to a list cell, including read, replied and ended flags, attachments,
 * title, priority and personnel-accountability details. Every property reads the stored alert each
 * time it is accessed, so UpdateEvent changes what they all return. The nested LiveStatusBadgeInfo
 * reads these properties to decide whether the live badge shows a reply glyph and a separator.
 * Personnel-accountability alerts follow extra rules: closed ones show no reply marker, and
 * officer-targeted ones show nothing after a reply.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Res;

namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class AlertCellViewModel : BaseCellViewModel
    {
        #region Fields
        Alert alert;
        #endregion

        #region Constructor
        public AlertCellViewModel(Alert alert) : base(alert)
        {
            // The base class keeps its own reference for FromName, so a later UpdateEvent replaces
            // only this class's alert and not the one FromName reads.
            UpdateEvent(alert);
        }
        #endregion

        #region Methods
        public void UpdateEvent(Alert al)
        {
            alert = al;
        }
        #endregion

        #region Events
        /// <summary>
        /// The alert itself does not carry its read state; the shared event store is asked on every
        /// access.
        /// </summary>
        public bool IsRead => OrganizationConnection.Instance.Events.IsRead(alert);
        public bool HasReplied => alert.HasReplied;
        public bool HasEnded => alert.HasEnded;
        public bool HasMap => alert.HasMap;
        /// <summary>
        /// Gives the same answer as HasAlertAttachment: true only when the attachment list is
        /// non-null and has at least one item.
        /// </summary>
        public bool HasMediaAttachment { get
            {
                if (alert.AlertAttachments != null && alert.AlertAttachments.Count > 0)
                {
                    return true;
                }
                return false;
            } }

        public bool HasAlertAttachment
        {
            get
            {
                if (alert.AlertAttachments != null && alert.AlertAttachments.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        public string EventTitle => alert.Title.Trim();
        public AlertPriority? Priority => alert.Priority;
        /// <summary>
        /// Wraps the selected response in literal double quotes, so a response Yes becomes "Yes"
        /// with the quotes included.
        /// </summary>
        public string MyReplyText => string.Format("\"{0}\"", alert.SelectedResponseString);
        public LiveStatusBadgeInfo LiveStatusBadge => new LiveStatusBadgeInfo(this);
        public string MeText => strings.me;
        /// <summary>
        /// True once the alert has been either replied to or ended.
        /// </summary>
        public bool EnableReplay => alert.HasReplied || alert.HasEnded;
        public bool IsPersonnelAccountability
        {
            get
            {
                if (alert.Type == EventType.PersonnelAccountabilityEvent)
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsPersonnelAccountabilityOfficer
        {
            get
            {
                var pae = alert as PersonnelAccountabilityEvent;
                // The && short-circuits, so the cast result is only dereferenced for
                // personnel-accountability alerts. The target is lower-cased first, so "OPR" and
                // "Opr" also count as officer.
                if (IsPersonnelAccountability && pae.PersonnelAccountabilityInfo.Target.ToLower().Equals("opr"))
                {
                    return true;
                }
                return false;
            }
        }

        public string PaAlertType
        {
            get
            {
                if (alert.Type == EventType.PersonnelAccountabilityEvent)
                {
                    return (alert as PersonnelAccountabilityEvent).PersonnelAccountabilityInfo.Type;
                }
                // Other alert types get an empty string rather than null, so the badge's
                // ToLower/Trim calls work for any alert.
                return "";
            }
        }

        public int PersonnelAccountabilityRemindersCount
        {
            get
            {
                // Returns -1 for non-PA alerts and for officers. For other PA alerts it returns
                // the reminder count, or 1 when there is no reminder list; a PA alert with 3
                // reminders gives 3.
                if (IsPersonnelAccountability && !IsPersonnelAccountabilityOfficer)
                {
                    var pae = alert as PersonnelAccountabilityEvent;
                    if (pae.Reminders != null)
                    {
                        return pae.Reminders.Count;
                    }
                    return 1;
                }
                return -1;
            }
        }
        #endregion

        /// <summary>
        /// Holds the view model itself rather than copies of its values, so every read reflects the
        /// alert's current state; LiveStatusBadge creates a new instance on each access.
        /// </summary>
        public class LiveStatusBadgeInfo
        {
            #region Constants
            public const string SeparatorString = "|";

            /// <summary>
            /// Two private-use characters. ReplyIndicator returns the hollow one for a replied,
            /// non-officer PA alert and the black one whenever a reply is still outstanding.
            /// </summary>
            public const char ReplyHollowSign = '\uE901';
            public const char ReplyBlackSign = '\uE900';
            #endregion

            #region Fields
            AlertCellViewModel viewModel;
            #endregion

            public LiveStatusBadgeInfo(AlertCellViewModel vModel)
            {
                viewModel = vModel;
            }

            public string Status => strings.live_status;

            public string ReplyIndicator
            {
                get
                {
                    // Traced cases: a PA alert of type " Close" gives empty, a replied officer
                    // gives empty, a replied non-officer gives hollow, and an unreplied PA alert
                    // gives black. A non-PA alert gives black until it is replied to, then empty.
                    if (viewModel.IsPersonnelAccountability)
                    {
                        if (viewModel.PaAlertType.ToLower().Trim().Equals("close"))
                        {
                            return string.Empty;
                        }

                        if (viewModel.HasReplied)
                        {
                            if (viewModel.IsPersonnelAccountabilityOfficer)
                            {
                                return string.Empty;
                            }
                            return ReplyHollowSign.ToString();
                        }
                        return ReplyBlackSign.ToString();
                    }
                    else
                    {
                        if (!viewModel.HasReplied)
                        {
                            return ReplyBlackSign.ToString();
                        }
                        return string.Empty;
                    }
                }
            }

            /// <summary>
            /// Follows the same branches as ReplyIndicator, so "|" is returned exactly when
            /// ReplyIndicator is non-empty. An unreplied PA alert falls through to the final check
            /// and gets the separator there.
            /// </summary>
            public string Separator
            {
                get
                {
                    var sep = string.Empty;
                    if (viewModel.IsPersonnelAccountability)
                    {
                        if (viewModel.PaAlertType.ToLower().Trim().Equals("close"))
                        {
                            return sep;
                        }

                        if (viewModel.HasReplied)
                        {
                            if (viewModel.IsPersonnelAccountabilityOfficer)
                            {
                                return sep;
                            }
                            return sep += SeparatorString;
                        }
                    }

                    if (!viewModel.HasReplied)
                    {
                        return sep += SeparatorString;
                    }
                    return sep;
                }
            }
        }
    }
}
