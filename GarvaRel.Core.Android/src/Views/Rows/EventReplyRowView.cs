/*
 * Shows the user's reply to an alert, plus a conference bridge number and passcode when the row
 * carries call information. Initialize checks once whether the device has telephony and a SIM, and
 * only if both hold does it make the bridge number tappable. UpdateView rebuilds the text each
 * time and stores the call info that OnCallClick later formats and dials, subject to the "Phone"
 * policy.
 */
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Telephony;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.CellsViewModel;
using GarvaRel.Core.Android.Source.Utils;

namespace GarvaRel.Core.Android.Source.Views.Rows
{
    public class EventReplyRowView : LinearLayout
    {
        private AHTextView title;
        private AHTextView subtitle;
        private AHTextView subtitle2;
        private AHTextView confId;
        private AHTextView subtitle3;
        private AHTextView confIdPasscode;
        private ImageButton callBtn;
        /// <summary>
        /// Both flags are set once in Initialize. Together they decide whether the bridge number is
        /// tappable and drawn in the accent colour.
        /// </summary>
        private bool hasTelephony;
        private bool hasSim;
        private string conferencePhnInfo;

        public EventReplyRowView(Context context) : base(context)
        {
            Initialize();
        }

        public EventReplyRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public EventReplyRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            LayoutInflater.From(this.Context).Inflate(Resource.Layout.view_event_reply_row, this, true);
            title = FindViewById<AHTextView>(Resource.Id.replyText);
            subtitle = FindViewById<AHTextView>(Resource.Id.subtitleText);
            callBtn = FindViewById<ImageButton>(Resource.Id.callButton);
            subtitle2 = FindViewById<AHTextView>(Resource.Id.subtitleText2);
            confId = FindViewById<AHTextView>(Resource.Id.confId);
            subtitle3 = FindViewById<AHTextView>(Resource.Id.subtitleText3);
            confIdPasscode = FindViewById<AHTextView>(Resource.Id.confIdPasscode);
            hasTelephony = this.Context.PackageManager.HasSystemFeature(PackageManager.FeatureTelephony);
            var telephonyService = (TelephonyManager) global::Android.App.Application.Context.GetSystemService(Context.TelephonyService);
            // Only an Absent SIM state counts as no SIM; every other state, including unknown or
            // not ready, is treated as present.
            if (telephonyService.SimState.Equals(SimState.Absent))
            {
                hasSim = false;
            }
            else
            {
                hasSim = true;
            }
            if (hasTelephony && hasSim)
            {
                confId.SetOnClickListener(new ThrottlingOnClickViewListener(OnCallClick));
            }
            this.Click += (r, e) => { };
        }

        private void OnCallClick(View obj)
        {
            // The policy is resolved from the container on each tap. When "Phone" is disabled, a
            // short toast is shown instead of dialling.
            IPolicyManager policyMgr = (DiContainer.Default).Resolve<IPolicyManager>();
            if (policyMgr.isPolicyEnabled(this, "Phone"))
            {
                var phoneCaller = new PhoneCaller();
                // Dials the info stored by the latest UpdateView that had call info.
                phoneCaller.AutoDialConferenceCall(Context, ConferenceCallUtils.FormatConferenceCallString(conferencePhnInfo));
            }
            else
            {
                Toast.MakeText(this.Context, Res.strings.policy_disabled, ToastLength.Short).Show();
            }
        }

        public void UpdateView(DetailsRowDescriptor model)
        {
            var alert = model.DescriptorEvent as Alert;

            var alertEventRow = (EventReplyCellViewModel)model;
            // Cleared first because the title is built with Append, which would otherwise add to
            // text left over from an earlier model.
            title.Text = string.Empty;

            // The title is the label and a space in bold, followed by the value in normal weight.
            SpannableString titleText = new SpannableString(alertEventRow.TitleLabel + " ");
            titleText.SetSpan(new StyleSpan(TypefaceStyle.Bold), 0, titleText.Length(), 0);
            title.Append(titleText);

            titleText = new SpannableString(alertEventRow.TitleValue);
            titleText.SetSpan(new StyleSpan(TypefaceStyle.Normal), 0, titleText.Length(), 0);
            title.Append(titleText);

            if (alertEventRow.CallInfo != null)
            {
                subtitle2.Visibility = ViewStates.Visible;
                subtitle3.Visibility = ViewStates.Visible;
                callBtn.Visibility = ViewStates.Visible;
                confId.Visibility = ViewStates.Visible;
                confIdPasscode.Visibility = ViewStates.Visible;

                subtitle2.Text = alertEventRow.ConfIdLabel;
                // Both are cleared for the same reason as the title, since they are filled with
                // Append below.
                confId.Text = string.Empty;
                confIdPasscode.Text = string.Empty;

                conferencePhnInfo = alertEventRow.CallInfo;

                var bridgeNumber = ConferenceCallUtils.GetBridgeNumber(alertEventRow.CallInfo);
                var passcode = ConferenceCallUtils.GetPasscode(alertEventRow.CallInfo);

                SpannableString sText = new SpannableString(bridgeNumber);

                // The bridge number is coloured with colorAccent only when it can be tapped to
                // dial.
                if (hasTelephony && hasSim)
                {
                    sText.SetSpan(new ForegroundColorSpan(new Color(ContextCompat.GetColor(this.Context, Resource.Color.colorAccent))), 0, sText.Length(), 0);
                }

                confId.Append(sText);

                subtitle3.Text = alertEventRow.PasscodeLabel;
                // With no passcode, the passcode field stays empty while its label is still shown.
                if (passcode != null)
                {
                    SpannableString supText = new SpannableString(passcode);
                    confIdPasscode.Append(supText);
                }
            }
            else
            {
                // Without call info, all five conference views are hidden, leaving only the title
                // and the reply status.
                subtitle2.Visibility = ViewStates.Gone;
                subtitle3.Visibility = ViewStates.Gone;
                callBtn.Visibility = ViewStates.Gone;
                confId.Visibility = ViewStates.Gone;
                confIdPasscode.Visibility = ViewStates.Gone;
            }

            // The reply status comes from the event as an Alert and is localized.
            subtitle.Text = alert.Replied.ToLocalizedString();
        }
    }
}
