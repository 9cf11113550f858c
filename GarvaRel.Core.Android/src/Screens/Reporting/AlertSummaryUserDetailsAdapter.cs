/*
 * Feeds a RecyclerView with a flat list of ResponsedUserDetails entries, where each entry is
 * either a section header or a title/value row. GetItemViewType maps rows to type 1 and sections
 * to type 0. OnCreateViewHolder inflates the layout and holder for that type, and OnBindViewHolder
 * casts the holder back using the same IsRow test, so the two must stay in agreement. When a row
 * is bound, its rounded background comes from its single/top/bottom/center flags, and CALL or
 * EMAIL rows get a tap handler on the value text. A call tap opens a call-or-message chooser,
 * which is wired only when the device reports telephony and a SIM state other than absent. An
 * email tap hands the address to the external app service.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using System.Collections.Generic;
using GarvaRel.Core.Android.Source.Views;
using Android.Graphics;
using AndroidX.Core.Content;
using Android.Content;
using GarvaRel.Shared.ViewModel.Reporting;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Interface;
using Android.Locations;
using Android.Telephony;

namespace GarvaRel.Core.Android.Source.Screens.Reporting
{
    public class AlertSummaryUserDetailsAdapter : RecyclerView.Adapter
    {

        /// <summary>
        /// Indexed directly by position and held by reference, so ItemCount and binding follow
        /// whatever this list currently contains; a null list makes ItemCount throw.
        /// </summary>
        List<ResponsedUserDetails> ItemSource;
        /// <summary>
        /// Context used for colours, the telephony service, the option dialog and launching
        /// external apps.
        /// </summary>
        Activity activity;

        public AlertSummaryUserDetailsAdapter(Activity activity, List<ResponsedUserDetails> mData)
        {
            this.activity = activity;
            ItemSource = mData;
        }

        public override int ItemCount => ItemSource.Count;

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            

            // The same entry decides both the kind of holder expected and the content bound into
            // it.
            ResponsedUserDetails responsedUserDetails = ItemSource[position];
            if (responsedUserDetails.IsRow())
            {
                // This cast depends on GetItemViewType having returned 1 for this position, which
                // made OnCreateViewHolder build a RowViewHolder.
                RowViewHolder rowViewHolder = (RowViewHolder)holder;
                RowItem rowItem = responsedUserDetails.GetRow();
                rowViewHolder.RowTitleTextView.Text = rowItem.Title;
                rowViewHolder.RowValueTextView.Text = rowItem.Value;
                // Holders are recycled, so any handler attached during an earlier bind is detached
                // first; without this a reused row would also act on the earlier item's value.
                if (rowViewHolder.ValueClickHandler != null)
                {
                    rowViewHolder.RowValueTextView.Click -= rowViewHolder.ValueClickHandler;
                    rowViewHolder.ValueClickHandler = null;
                }

                // The checks run in a fixed order: IsSingle wins over IsTop, which wins over
                // IsBottom, and a row with none set gets the center drawable. Only bottom and
                // center rows set the divider visible; single and top rows leave it as it was.
                if (rowItem.IsSingle)
                {
                    rowViewHolder.ParentLayout.SetBackgroundResource(Resource.Drawable.listcell_user_single);
                    // A single row either switches both text appearances or gets 10 pixels of
                    // padding on each side, never both.
                    if (rowItem.ChangeStyle)
                    {
                        rowViewHolder.RowTitleTextView.SetTextAppearance(Resource.Style.BlackNormalBoldText);
                        rowViewHolder.RowValueTextView.SetTextAppearance(Resource.Style.AHTextStyle);
                    }
                    else
                    {
                        rowViewHolder.ParentLayout.SetPadding(10, 10, 10, 10);
                    }
                }
                else if (rowItem.IsTop)
                {
                    rowViewHolder.ParentLayout.SetBackgroundResource(Resource.Drawable.listcell_user_top);
                }
                else if (rowItem.IsBottom)
                {
                    rowViewHolder.ParentLayout.SetBackgroundResource(Resource.Drawable.listcell_user_bottom);
                    rowViewHolder.DeviderView.Visibility = ViewStates.Visible;
                }
                else
                {
                    rowViewHolder.ParentLayout.SetBackgroundResource(Resource.Drawable.listcell_user_center);
                    rowViewHolder.DeviderView.Visibility = ViewStates.Visible;
                }
                // A CALL value is accent-coloured and tappable only when IsRadioServiceEnabled is
                // true; otherwise it keeps the primary text colour and gets no handler.
                if (rowItem.Type == ViewType.CALL) {
                    if (IsRadioServiceEnabled())
                    {
                        rowViewHolder.RowValueTextView.SetTextColor(new Color(ContextCompat.GetColor(activity, Resource.Color.colorAccent)));
                        // The holder keeps the current Click handler so that the next bind can
                        // remove it before adding its own.
                        rowViewHolder.ValueClickHandler = delegate
                        {
                            OpenCallMessageAlertDialog(rowItem.Value);
                        };
                        rowViewHolder.RowValueTextView.Click += rowViewHolder.ValueClickHandler;
                    }
                    else
                    {
                        rowViewHolder.RowValueTextView.SetTextColor(new Color(ContextCompat.GetColor(activity, Resource.Color.textColorPrimary)));
                    }
                }
                else if(rowItem.Type == ViewType.EMAIL)
                {
                    // EMAIL rows always get a handler and keep their current text colour; the
                    // delegate captures this bind's rowItem.
                    rowViewHolder.ValueClickHandler = delegate
                    {
                        OpenEmailClient(rowItem.Value);
                    };
                    rowViewHolder.RowValueTextView.Click += rowViewHolder.ValueClickHandler;
                }
            }
            else
            {
                SectionViewHolder sectionViewHolder = (SectionViewHolder)holder;
                SectionItem sectionItem = responsedUserDetails.GetSection();
                // Sections that are not required collapse to 0x0 layout params and Gone so they
                // take no space. Required ones restore the params captured when the holder was
                // created, because a recycled holder may have been collapsed by an earlier bind.
                if (sectionItem.IsRequired)
                {
                    sectionViewHolder.SectionTitleTextView.Text = sectionItem.Section;
                    sectionViewHolder.itemView.LayoutParameters = sectionViewHolder.DefaultLayoutParameters;
                    sectionViewHolder.itemView.Visibility = ViewStates.Visible;
                }
                else
                {
                    ViewGroup.LayoutParams layoutParams = new ViewGroup.LayoutParams(0, 0);
                    sectionViewHolder.itemView.LayoutParameters = layoutParams;
                    sectionViewHolder.itemView.Visibility = ViewStates.Gone;
                }
            }

        }

        /// <summary>
        /// Type 0 gives a section layout and any other value gives a row layout, matching the 0/1
        /// returned by GetItemViewType.
        /// </summary>
        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == 0)
            {
                var itemView = LayoutInflater.From(parent.Context).
                   Inflate(Resource.Layout.alert_summary_user_details_section_item, parent, false);

                SectionViewHolder vh = new SectionViewHolder(itemView);
                return vh;
            }
            else
            {
                var itemView = LayoutInflater.From(parent.Context).
                   Inflate(Resource.Layout.alert_summary_user_details_row_item, parent, false);

                RowViewHolder vh = new RowViewHolder(itemView);
                return vh;
            }
        }

        public override int GetItemViewType(int position)
        {
            base.GetItemViewType(position);
            ResponsedUserDetails responsedUserDetails = ItemSource[position];

            return responsedUserDetails.IsRow() ? 1 : 0;
        }

        /// <summary>
        /// Shows a two-option chooser; the icon, text and listener lists are passed in matching
        /// order, index 0 for calling and index 1 for messaging the same number.
        /// </summary>
        void OpenCallMessageAlertDialog(string contactNumber)
        {
            AHInfoDialogFragment dialog = AHInfoDialogFragment.newInstance(false);
            var dict = new Dictionary<int, String>();
            dict[Resource.Drawable.ic_call_icon] = Res.strings.call_option;
            dict[Resource.Drawable.ic_message_icon] = Res.strings.message;

            var imgid = new List<int> { Resource.Drawable.ic_call_icon, Resource.Drawable.ic_message_icon };
            var text = new List<string> { Res.strings.call_option, Res.strings.message };
            var listener = new List<Action> { () =>
            {
                OnCallClick(contactNumber);
            }, () =>
            {
                OnMessageClick(contactNumber);
            } };
            dialog.ShowIconTextDialog(activity, Res.strings.choose_an_option, imgid, text, listener);
        }

        /// <summary>
        /// The send runs inside Task.Run and the tap handler does not wait for it; the subject and
        /// body are empty and the last argument is null.
        /// </summary>
        void OpenEmailClient(string recipient)
        {
            Task.Run(async () => {
                await DiContainer.Default.Resolve<IExternalAppServices>().SendEmailAsync(activity, recipient, "", "", null);
            });
        }

        /// <summary>
        /// Blank or whitespace numbers do nothing. Otherwise dialing needs the "Phone" policy, and
        /// the number goes through ConferenceCallUtils formatting first; without the policy a short
        /// toast is shown instead.
        /// </summary>
        void OnCallClick(string contactNumber)
        {
            if (!String.IsNullOrWhiteSpace(contactNumber))
            {
                if (DiContainer.Default.Resolve<IPolicyManager>().isPolicyEnabled(this, "Phone"))
                {
                    var caller = new PhoneCaller();
                    caller.AutoDialConferenceCall(activity, ConferenceCallUtils.FormatConferenceCallString(contactNumber));
                } else
                {
                    Toast.MakeText(activity, Res.strings.policy_disabled, ToastLength.Short).Show();
                }

            }
        }
        /// <summary>
        /// Blank numbers are ignored; unlike calling, there is no policy check before opening the
        /// message client.
        /// </summary>
        void OnMessageClick(string phoneNumber)
        {
            if (!String.IsNullOrWhiteSpace(phoneNumber))
            {
                DiContainer.Default.Resolve<IExternalAppServices>().OpenMessageClient(activity, phoneNumber);
            }
        }

        /// <summary>
        /// True only when the telephony feature exists and the SIM state is anything other than
        /// Absent, so an Unknown SIM state still counts as present; a device without the telephony
        /// feature returns false whatever the SIM state.
        /// </summary>
        bool IsRadioServiceEnabled() {
            var isPackageManagerHasFeature = activity.PackageManager.HasSystemFeature(PackageManager.FeatureTelephony);
            var isSimSupported = false;
            TelephonyManager telephonyManager = (TelephonyManager)activity.GetSystemService(Context.TelephonyService);
            if(telephonyManager.SimState != SimState.Absent) {
                isSimSupported = true;
            }
            return isPackageManagerHasFeature && isSimSupported;
        }
    }

    public class SectionViewHolder : RecyclerView.ViewHolder
    {
        public AHTextView SectionTitleTextView { get; set; }
        public View itemView { get; set; }
        public ViewGroup.LayoutParams DefaultLayoutParameters { get; set; }

        public SectionViewHolder(View itemView) : base(itemView)
        {
            this.itemView = itemView;
            DefaultLayoutParameters = itemView.LayoutParameters;
            SectionTitleTextView = itemView.FindViewById<AHTextView>(Resource.Id.sectionTextViewId);
        }
    }

    public class RowViewHolder : RecyclerView.ViewHolder
    {
        public AHTextView RowTitleTextView { get; set; }
        public AHTextView RowValueTextView { get; set; }
        public LinearLayout ParentLayout { get; set; }
        public View DeviderView { get; set; }
        public EventHandler ValueClickHandler { get; set; }
        public RowViewHolder(View itemView) : base(itemView)
        {
            ParentLayout = itemView.FindViewById<LinearLayout>(Resource.Id.parentLayout);
            RowTitleTextView = itemView.FindViewById<AHTextView>(Resource.Id.titleTextViewId);
            RowValueTextView = itemView.FindViewById<AHTextView>(Resource.Id.valueTextViewId);
            DeviderView = itemView.FindViewById<View>(Resource.Id.devider_line_view);

        }
    }
}
