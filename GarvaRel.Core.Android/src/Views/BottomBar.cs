using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Views
{
    /// <summary>
    /// The home screen's bottom bar: alerts (with the unread count), report, emergency and
    /// collaboration buttons. It shows only the features the primary organization has and hands
    /// each tap to the callback its owner set.
    /// </summary>
    public class BottomBar : LinearLayout
    {
        private readonly BottomBarViewModel viewModel;
        private AHTextView alertsButtonText;
        private View reportButton;
        private View emergencyButton;

        public Action OnAlertsClicked { get; set; }
        public Action OnReportClicked { get; set; }
        public Action OnEmergencyClicked { get; set; }
        public Action<EventArgs> OnCollaborationClicked { get; set; }
        public Action OnCollaborationUpdate { get; set; }

        public BottomBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            viewModel = new BottomBarViewModel(UpdateAlertsCount, () => Post(UpdateFeatures));
            LayoutInflater.From(context).Inflate(Resource.Layout.view_bottom_bar, this, true);
            alertsButtonText = FindViewById<AHTextView>(Resource.Id.alertsButtonText);
            reportButton = FindViewById(Resource.Id.reportButton);
            emergencyButton = FindViewById(Resource.Id.emergencyButton);

            FindViewById(Resource.Id.alertsButton).SetOnClickListener(new ThrottlingOnClickListener(() => AlertsClicked(this, EventArgs.Empty)));
            reportButton.SetOnClickListener(new ThrottlingOnClickListener(() => OnReportClicked?.Invoke()));
            emergencyButton.SetOnClickListener(new ThrottlingOnClickListener(() => OnEmergencyClicked?.Invoke()));
            FindViewById(Resource.Id.collaborationButton).SetOnClickListener(new ThrottlingOnClickListener(() => CollaborationClicked(this, new EventArgs())));
        }

        public void AlertsClicked(object sender, EventArgs e)
        {
            OnAlertsClicked?.Invoke();
        }

        /// <summary>
        /// A tap passes new args; the owner passes EventArgs.Empty when it opens the panel itself.
        /// </summary>
        public void CollaborationClicked(object sender, EventArgs e)
        {
            OnCollaborationClicked?.Invoke(e);
        }

        /// <summary>
        /// Shows the buttons of the features the primary organization has, refreshes the unread
        /// count and lets the owner add or drop the collaboration panel.
        /// </summary>
        public void UpdateFeatures()
        {
            reportButton.Visibility = viewModel.IsReportEnabled ? ViewStates.Visible : ViewStates.Gone;
            emergencyButton.Visibility = viewModel.IsEmergencyEnabled ? ViewStates.Visible : ViewStates.Gone;
            FindViewById(Resource.Id.collaborationButton).Visibility =
                GarvaRel.Shared.Utils.OrganizationConnection.Instance.IsCollaborationEnabled ? ViewStates.Visible : ViewStates.Gone;
            viewModel.ReloadData();
            OnCollaborationUpdate?.Invoke();
        }

        private void UpdateAlertsCount()
        {
            Post(() => alertsButtonText.Text = viewModel.MessagesCount > 0
                ? $"{viewModel.AlertButtonText} ({viewModel.MessagesCount})"
                : viewModel.AlertButtonText);
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            viewModel.AddHandler();
        }

        protected override void OnDetachedFromWindow()
        {
            viewModel.RemoveHandler();
            base.OnDetachedFromWindow();
        }
    }
}
