/*
 * Describes the row showing the viewer's own reply to an alert: its label, the chosen response,
 * the reply time and any call-bridge details. Every value is read from the row's DescriptorEvent
 * treated as an Alert, so the row follows later changes to that event.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using static GarvaRel.Shared.Model.Alert;

namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class EventReplyCellViewModel : DetailsRowDescriptor
    {
        public override DetailsRowDescriptor.GeneralRowType RowType
        {
            get
            {
                return GeneralRowType.EventReplyCell;
            }
        }

        Alert alert
        {
            get { return this.DescriptorEvent as Alert; }
        }

		ResponseOption responseOptions
		{
			get { return DescriptorEvent as ResponseOption; }
		}

        public string TitleLabel
        {
            get
            {
                // Personnel accountability events use the status wording with a trailing space;
                // other alerts use the reply wording.
                if (alert is PersonnelAccountabilityEvent)
                {
                    return Res.strings.my_status + " ";
                }
                return Res.strings.my_reply;
            }
        }

        public string TitleValue
        {
            get
            {
                if (alert is PersonnelAccountabilityEvent)
                {
                    // A missing selected response shows as empty text rather than null.
                    return alert.SelectedResponseString ?? "";
                }
                return alert.SelectedResponseString ?? "";
            }
        }

        public string Subtitle
        {
            get
            {
                // Replied is formatted with the same localization helper used for other event
                // times.
                return (alert.Replied).ToLocalizedString();
            }
        }

        public string ConfIdLabel
        {
            get
            {
                return Res.strings.CallBridgeAlertDetails;
            }
        }

        public string PasscodeLabel
        {
            get
            {
                return Res.strings.CallBridgeAlertDetailsPassCode;
            }
        }

        public string CallInfo
        {
            get
            {
                // The two labels above are fixed resource strings; only this value comes from the
                // alert.
                return alert.SelectedCallBridgeNumber;
            }
        }
    }
}
