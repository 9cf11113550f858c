/*
 * Dialog fragment for the track-me popup. A seek bar picks a duration index and a button toggles
 * tracking, and both go to TrackingPopupViewModel. The view model is created in OnCreate and
 * registered with the host activity, and its callbacks redraw the popup or dismiss it. OnResume
 * and OnPause tell the view model when the popup shows or hides. Destroying the view runs the
 * host's callback so it can refresh its tracking icon.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Views
{
    /// <summary>
    /// Track-me popup: the user picks how long to be tracked and starts or stops tracking,
    /// driven by TrackingPopupViewModel. The host's tracking icon is refreshed when it closes.
    /// </summary>
    public class AHTrackingDialogFragment : DialogFragment, SeekBar.IOnSeekBarChangeListener
    {
        private BaseActivity activity;
        private View anchor;
        private Action updateTrackingIcon;
        private TrackingPopupViewModel viewModel;
        private AHTextView titleText;
        private SeekBar durationSeekBar;
        private AHButton trackingButton;

        /// <summary>
        /// The only place activity, anchor and updateTrackingIcon are set; OnCreate relies on
        /// activity, so create the dialog through here.
        /// </summary>
        public static AHTrackingDialogFragment newInstance(BaseActivity activity, View anchor, Action updateTrackingIcon)
        {
            return new AHTrackingDialogFragment
            {
                activity = activity,
                anchor = anchor,
                updateTrackingIcon = updateTrackingIcon
            };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle(StyleNormal, Resource.Style.AHDialog);
            viewModel = new TrackingPopupViewModel();
            activity.Register(viewModel);
            // Both callbacks go through RunOnUiThread, so the view model can raise them from any
            // thread.
            viewModel.OnDurationChanged = () => activity.RunOnUiThread(UpdateView);
            viewModel.DismissPopup = () => activity.RunOnUiThread(Dismiss);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_tracking_dialog, container, false);
            titleText = view.FindViewById<AHTextView>(Resource.Id.titleText);
            durationSeekBar = view.FindViewById<SeekBar>(Resource.Id.durationSeekBar);
            trackingButton = view.FindViewById<AHButton>(Resource.Id.trackMeButton);

            // Set here for the first layout; UpdateView sets it again if the count changes.
            durationSeekBar.Max = viewModel.DurationCount;
            durationSeekBar.SetOnSeekBarChangeListener(this);
            trackingButton.SetOnClickListener(new ThrottlingOnClickListener(viewModel.ToggleTracking));
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            viewModel.OnAppear();
            UpdateView();
        }

        public override void OnPause()
        {
            viewModel.OnDissapear();
            base.OnPause();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // Runs on every teardown of the view, whether the user or the view model closed the
            // popup.
            updateTrackingIcon?.Invoke();
        }

        void SeekBar.IOnSeekBarChangeListener.OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {
            // Progress set in UpdateView also reaches this listener with fromUser false, so only
            // drags change the selection and redraws do not loop back.
            if (fromUser)
                viewModel.SelectedDurationIndex = progress;
        }

        void SeekBar.IOnSeekBarChangeListener.OnStartTrackingTouch(SeekBar seekBar) { }

        void SeekBar.IOnSeekBarChangeListener.OnStopTrackingTouch(SeekBar seekBar) { }

        private void UpdateView()
        {
            // The views are null before OnCreateView, so a duration callback that arrives earlier
            // does nothing.
            if (titleText == null)
                return;
            titleText.Text = viewModel.SelectedDurationTitle;
            durationSeekBar.Max = viewModel.DurationCount;
            durationSeekBar.Progress = viewModel.SelectedDurationIndex;
            trackingButton.Text = viewModel.TrackingStateTitle;
        }
    }
}
