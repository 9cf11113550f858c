/*
 * Produces the single text line shown in an event's details. It uses an explicit override if one
 * was set, otherwise the body, message or description that fits the event's type. It also reports
 * whether the event is a personnel accountability event targeted at the officer.
 */
using System;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.PersonnelAccountability;
using GarvaRel.Shared.Utils;
namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class OneLinerCellViewModel : DetailsRowDescriptor
    {
        public override DetailsRowDescriptor.GeneralRowType RowType
        {
            get
            {
                return DetailsRowDescriptor.GeneralRowType.OneLinerCell;
            }
        }

        public string OverrideTitle { get; set; }

        public bool IsPersonnelAccountabilityOfficer
        {
            get
            {
                // Null and non-accountability events give false; otherwise the target must equal
                // "opr" ignoring case.
                if (DescriptorEvent != null && DescriptorEvent is PersonnelAccountabilityEvent && (DescriptorEvent as PersonnelAccountabilityEvent).PersonnelAccountabilityInfo.Target.ToLower().Equals("opr"))
                {
                    return true;
                }
                return false;
            }
        }

        public string Title
        {
            get
            {
                string title = null;
                // OverrideTitle wins even when it is an empty string; only null falls through to
                // the event.
                if (OverrideTitle != null)
                {
                    title = OverrideTitle;
                }
                else if (DescriptorEvent != null)
                {
                    if (DescriptorEvent is Alert)
                    {
                        // The call-bridge note is appended only while the alert has a bridge
                        // number, has no reply and has not ended. For example, body " Evacuate "
                        // becomes "Evacuate", two line breaks, the note, and a final line break.
                        if ((DescriptorEvent as Alert).HasCallBridgeNumber && (DescriptorEvent as Alert).HasReplied == false && (DescriptorEvent as Alert).HasEnded == false)
                        {
                            title = (DescriptorEvent as Alert).Body.Trim() + "\n" + "\n" + Res.strings.CallBridgeNote + "\n";
                        }
                        else
                        {
                            title = (DescriptorEvent as Alert).Body.Trim();
                        }
                    }
                    else if (DescriptorEvent is ReportEvent)
                    {
                        title = (DescriptorEvent as ReportEvent).Report.Message;
                    }
                    else if (DescriptorEvent is TrackingEvent)
                    {
                        var trackingEvent = DescriptorEvent as TrackingEvent;
                        // Only a started tracking event gets a line, which is the details view
                        // model's start description returned directly; a stopped one leaves the
                        // title empty.
                        if (trackingEvent.TrackingEventType == TrackingEventType.TrackingStarted)
                        {
                            TrackMeDetailsViewModel cVM = new TrackMeDetailsViewModel(trackingEvent, OrganizationConnection.Instance);
                            return cVM.StartDescription; 
                        }
                    }
                }
                // Every other case, including event types not listed, yields an empty string
                // instead of null.
                return title ?? "";
            }
        }
    }
}
