/*
 * Describes the action button row on a personnel accountability event's details. It reads the
 * row's DescriptorEvent as a PersonnelAccountabilityEvent and decides, from the info's target and
 * type, whether the viewer is the officer and whether the event is over. It picks the button label
 * from that, and the tap runs a delegate supplied by the caller.
 */
using System;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class EventButtonCellViewModel : DetailsRowDescriptor
    {
        public override DetailsRowDescriptor.GeneralRowType RowType
        {
            get
            {
            return DetailsRowDescriptor.GeneralRowType.EventButtonCell;
            }
        }

        PersonnelAccountabilityEvent PaEvent
        {
            get { return DescriptorEvent as PersonnelAccountabilityEvent; }
        }

        public bool IsPersonnelAccountabilityOfficer
        {
            get
            {
                // A target of "opr", compared in lower case, marks the viewer as the
                // accountability officer.
                return PaEvent.PersonnelAccountabilityInfo.Target.ToLower().Equals("opr") ? true : false;
            }
        }

        public bool IsPaOfficerEventEnded
        {
            get
            {
                if (IsPersonnelAccountabilityOfficer)
                {
                    // Either a "close" type or the event's own ended flag counts as ended, but
                    // only for the officer; other viewers always get false.
                    if (PaEvent.PersonnelAccountabilityInfo.Type.ToLower().Equals("close") || PaEvent.HasEnded == true)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public string ButtonLabel
        {
            get
            {
                // Example: an officer on a closed event sees the upper-cased view label, while
                // anyone else, or an officer on an open event, sees the upper-cased update label.
                if (IsPaOfficerEventEnded)
                {
                    return Res.strings.view_users_status.ToUpperInvariant();
                }
                return Res.strings.update_users_status.ToUpperInvariant();
            }
        }

        public bool HasReplied
        {
            get
            {
                return PaEvent.HasReplied;
            }
        }

        public Action NavigateToNextScreen { get; set; }

        /// <summary>
        /// Read-only alias of NavigateToNextScreen, so it is null until that delegate is set.
        /// </summary>
        public Action ClickAction
        {
            get
            {
                return NavigateToNextScreen;
            }
        }

        public EventButtonCellViewModel()
        {
        }
    }
}
