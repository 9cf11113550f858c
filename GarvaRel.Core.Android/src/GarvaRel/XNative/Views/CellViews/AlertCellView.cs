/*
 * Fills one home-list row for a received alert from an AlertCellViewModel. Populate creates the
 * view-model on its first call and passes later events to UpdateEvent. It then sets the
 * background, the severity or officer icon, the reply line, the personnel-accountability status,
 * the reminder count, the live badge, the title and the unread marker, and calls base.Populate
 * last. ConstructReplayText, AsignLiveLabelText and GetIdentifierIconResource are called only from
 * Populate and read the viewModel field, so they rely on it being set first.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel.CellsViewModel;
using Java.Lang;
using Resources = Android.Content.Res.Resources;
using TextViewExtensions = GarvaRel.Core.Android.Source.Utils.TextViewExtensions;

namespace GarvaRel.XNative.Views.CellViews
{
    public class AlertCellView : HomeListCellView
    {
        /// <summary>
        /// Null until the first Populate; after that the same instance is kept and refreshed with
        /// each new event.
        /// </summary>
        private AlertCellViewModel viewModel;

        public AlertCellView(object context) : base((Context)context)
        {
        }

        public override void Populate(IEvent ev, int position, int listCount)
        {
            // The first call builds the view-model and later calls reuse it through UpdateEvent.
            // The event is cast with as, so a non-Alert event reaches the view-model as null.
            if (viewModel == null)
            {
                viewModel = new AlertCellViewModel(ev as Alert);
            }
            else
            {
                viewModel.UpdateEvent(ev as Alert);
            }

            ToggleViews();
            //set background color
            SetBackground(position, listCount, viewModel.IsRead);

            // A personnel-accountability officer sees the update-user-status icon instead of the
            // severity icon chosen by GetIdentifierIconResource.
            if (!this.viewModel.IsPersonnelAccountabilityOfficer)
            {
                this.organizationImage.SetImageResource(GetIdentifierIconResource());
            }
            else
            {
                //poster icon
                this.organizationImage.SetImageResource(GarvaRel.Core.Android.Resource.Drawable.ic_update_user_status);
            }
            // Priority is nullable, and with no value ToString gives an empty string, so the
            // description is then formatted with an empty severity.
            this.organizationImage.ContentDescription = string.Format(Res.accessibility.home_alert_severity, this.viewModel.Priority.ToString());
            this.organizationImage.Visibility = ViewStates.Visible;

            // Invisible rather than Gone keeps the sub-icon's space in the layout. It shows only
            // when IsPersonnelAccountability is true and IsPersonnelAccountabilityOfficer is
            // false.
            this.personellAccountentSubIcon.Visibility = viewModel.IsPersonnelAccountability && !viewModel.IsPersonnelAccountabilityOfficer ? ViewStates.Visible : ViewStates.Invisible;

            if (this.viewModel.HasReplied)
            {
                ConstructReplayText();
                this.replyText.Visibility = ViewStates.Visible;
            }


            // updateStatus has three outcomes: Gone for non-accountability alerts, Invisible once
            // ended, and Visible with a role-dependent prompt while active.
            if (viewModel.IsPersonnelAccountability)
            {
                if (!this.viewModel.HasEnded)
                {
                    this.updateStatus.Visibility = ViewStates.Visible;
                    if (this.viewModel.IsPersonnelAccountabilityOfficer)
                    {
                        // PaAlertType is lowercased and trimmed before the comparison, so " Close
                        // " also matches and leaves the officer's prompt empty.
                        if (!this.viewModel.PaAlertType.ToLower().Trim().Equals("close"))
                        {
                            this.updateStatus.Text = Res.strings.update_users_status;
                        }
                        else
                        {
                            this.updateStatus.Text = "";
                        }
                    }
                    else
                    {
                        this.updateStatus.Text = Res.strings.update_your_status;
                    }
                }
                else
                {
                    this.updateStatus.Visibility = ViewStates.Invisible;
                }
            }
            else
            {
                this.updateStatus.Visibility = ViewStates.Gone;
            }

            // With, say, 3 reminders the count reads "+3". Zero reminders, or a non-accountability
            // alert, collapse the whole container.
            if (viewModel.IsPersonnelAccountability && this.viewModel.PersonnelAccountabilityRemindersCount > 0)
            {
                this.relatedMessagesContainer.Visibility = ViewStates.Visible;
                this.numberOfRelatedMessagesText.Text = "+" + this.viewModel.PersonnelAccountabilityRemindersCount.ToString();
                this.relatedMessagesText.Text = Res.strings.related_messages;

            }
            else
            {
                this.relatedMessagesContainer.Visibility = ViewStates.Gone;
            }

            this.replyEndedontainer.Visibility = ViewStates.Visible;
            this.endedText.Visibility = viewModel.HasEnded ? ViewStates.Visible : ViewStates.Gone;
            AsignLiveLabelText();
            this.mapImage.Visibility = viewModel.HasMap ? ViewStates.Visible : ViewStates.Gone;
            this.cameraView.Visibility = viewModel.HasMediaAttachment ? ViewStates.Visible : ViewStates.Gone;
            // The icon is chosen from HasAlertAttachment, while visibility follows
            // HasMediaAttachment, so the two flags are read independently.
            this.cameraView.SetImageResource(viewModel.HasAlertAttachment ? GarvaRel.Core.Android.Resource.Drawable.attachment : GarvaRel.Core.Android.Resource.Drawable.message_icon_camera);

            //set title and its style
            var titleString = new Android.Text.SpannableString(viewModel.EventTitle);
            // A single span covers the whole title, bold while unread and normal once read. The
            // text is cleared and then the span is appended, so the styled string replaces the
            // previous title.
            titleString.SetSpan(new StyleSpan(viewModel.IsRead ? TypefaceStyle.Normal : TypefaceStyle.Bold), 0, titleString.Length(), 0);
            this.titleText.Text = string.Empty;
            this.titleText.Append(titleString);
            unreadAlertIndicator.Visibility = !viewModel.IsRead ? ViewStates.Visible : ViewStates.Invisible;
            this.systemNameText.Text = this.viewModel.FromName;
            this.sendingImageView.Visibility = ViewStates.Gone;
            base.Populate(ev, position, listCount);
        }


        /// <summary>
        /// Forces the organization image visible and hides the user image before the shared base
        /// toggling runs.
        /// </summary>
        protected override void ToggleViews()
        {
            this.organizationImage.Visibility = ViewStates.Visible;
            this.userImage.Visibility = ViewStates.Invisible;
            base.ToggleViews();
        }

        /// <summary>
        /// Builds the reply from two spans. For example, MeText "Me" and reply "OK" give "Me OK"
        /// with only "Me " in bold. The text is cleared first so repeated calls don't accumulate.
        /// </summary>
        private void ConstructReplayText()
        {
            this.replyText.Text = string.Empty;

            var meSpan = new Android.Text.SpannableString(viewModel.MeText + " ");
            meSpan.SetSpan(new Android.Text.Style.StyleSpan(Android.Graphics.TypefaceStyle.Bold), 0, meSpan.Length(), 0);
            this.replyText.Append(meSpan);

            var replySpan = new Android.Text.SpannableString(viewModel.MyReplyText);
            replySpan.SetSpan(new Android.Text.Style.StyleSpan(Android.Graphics.TypefaceStyle.Normal), 0, replySpan.Length(), 0);
            this.replyText.Append(replySpan);
        }

        /// <summary>
        /// Fills the live badge from LiveStatusBadge: Status "Live" with Separator "|" gives "Live
        /// | ", and an empty separator leaves just the status. The symbol view is reset to empty
        /// and gets ReplyIndicator in the icon typeface only when one is set.
        /// </summary>
        private void AsignLiveLabelText()
        {
            LiveLabelView.Text = viewModel.LiveStatusBadge.Status;
            if (!string.IsNullOrEmpty(viewModel.LiveStatusBadge.Separator))
            {
                LiveLabelView.Text += " " + viewModel.LiveStatusBadge.Separator + " ";
            }

            LiveSymbolView.Text = "";
            var statusIcon = viewModel.LiveStatusBadge.ReplyIndicator;
            if (!string.IsNullOrEmpty(statusIcon))
            {
                LiveSymbolView.Text = statusIcon;
                LiveSymbolView.SetTypeface(TextViewExtensions.GetIconTypeface(this.Context), TypefaceStyle.Normal);
            }

            //hide the live label and the icon if ended
            this.LiveLabelView.Visibility = (this.viewModel.HasEnded) ? ViewStates.Gone : ViewStates.Visible;
            // Once ended, both views are Gone. For accountability alerts the symbol stays after a
            // reply; for other alerts a reply also hides it.
            if (viewModel.IsPersonnelAccountability)
            {
                this.LiveSymbolView.Visibility = (this.viewModel.HasEnded) ? ViewStates.Gone : ViewStates.Visible;
            }
            else
            {
                this.LiveSymbolView.Visibility = (this.viewModel.HasEnded || this.viewModel.HasReplied) ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        private int GetIdentifierIconResource()
        {
            // Severe and High share the high-severity icon; a missing priority falls back to the
            // default organization icon.
            if(this.viewModel.Priority.HasValue) {
            // Any value not listed here also falls out of the switch to the default organization
            // icon.
            switch (this.viewModel.Priority.Value)
            {
                case AlertPriority.Severe:
                    return GarvaRel.Core.Android.Resource.Drawable.ic_severity_high;
                case AlertPriority.Informational:
                    return GarvaRel.Core.Android.Resource.Drawable.ic_severity_informational;
                case AlertPriority.Low:
                    return GarvaRel.Core.Android.Resource.Drawable.ic_severity_low;
                case AlertPriority.Moderate:
                    return GarvaRel.Core.Android.Resource.Drawable.ic_severity_medium;
                case AlertPriority.High:
                    return GarvaRel.Core.Android.Resource.Drawable.ic_severity_high;
                case AlertPriority.Unknown:
                    return GarvaRel.Core.Android.Resource.Drawable.ic_severity_unknown;
                    }
            }

            return GarvaRel.Core.Android.Resource.Drawable.ic_default_org;
        }
    }
}
