/*
 * Shows a bottom-anchored emergency dialog with a countdown and send and cancel buttons, driven by
 * an EmergencyPopupViewModel. newInstance builds the fragment and gives the view model UpdateView
 * as its tick callback. OnCreateView sizes the window, binds the views and then calls Start, which
 * shows the title, awaits the location-permission callback and only then starts the counter. Each
 * tick reaches UpdateView, which writes the count on the UI thread through the attached
 * BaseActivity. Send and cancel taps, and any cancel of the dialog, are passed on to the view
 * model.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Views
{
    public class PopupEmergencyView : DialogFragment
    {
        /// <summary>
        /// Set by newInstance, replaced in OnAttach with the host activity and cleared in OnDetach;
        /// UpdateView writes nothing while it is null.
        /// </summary>
        private Context context;
        private EmergencyPopupViewModel viewModel;
        private AHTextView CountDownText;
        private AHTextView InitializeText;
        private AHButton sendNowButton;
        private AHButton cancelButton;
        private Func<Task> checkLocationPermission;

        /// <summary>
        /// viewModel is only set here; a fragment created any other way has none, and Start and the
        /// click and cancel handlers then do nothing.
        /// </summary>
        public static PopupEmergencyView newInstance(Context context, Action<int> openEmergencyProgress, Action close, Func<Task> checkLocationPermission)
        {
            PopupEmergencyView newFragment = new PopupEmergencyView
            {
                context = context,
                checkLocationPermission = checkLocationPermission
            };
            
            newFragment.viewModel = new EmergencyPopupViewModel(newFragment.UpdateView,openEmergencyProgress, close);
            return newFragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // DialogFragment applies the style when it builds its dialog, so it has to be set
            // here, before OnCreateView runs.
            SetStyle(StyleNormal, Resource.Style.AHDialog);
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            // The cast throws if the host is not a BaseActivity, so this fragment can only be
            // attached to one.
            this.context = (BaseActivity)context;
        }

        public override void OnDetach()
        {
            base.OnDetach();

            this.context = null;
        }

        public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            Dialog.Window.SetGravity(GravityFlags.Bottom);
            UtilsHelper.EnableObfuscationForDialog(Dialog.Window);

            var attributes = Dialog.Window.Attributes;
            // The dialog is 95 percent of the device width, e.g. 1080 px becomes 1026.
            attributes.Width = (int)(UtilsHelper.GetDeviceWidth(Dialog.Context) * 0.95f);
            Dialog.Window.Attributes = attributes;

            // Outside taps are ignored, but back still cancels the dialog and reaches OnCancel.
            Dialog.SetCanceledOnTouchOutside(false);
            Dialog.Window.SetDimAmount(0.5f);

            var view = inflater.Inflate(Resource.Layout.fragment_emergency_dialog, container, false);
            view.SetPadding(0, 0, 0, 200);
            InitializeViews(view);
            InitializeStrings(view);
            this.SetAccessibility();

            // Runs only after the views are bound, because Start writes to InitializeText.
            Start();

            return view;
        }

        private void SetAccessibility()
        {
            this.sendNowButton.ContentDescription = Res.accessibility.emergency_popup_send_button;
            this.cancelButton.ContentDescription = Res.accessibility.emergency_popup_cacnel_button;
        }

        private void InitializeViews(global::Android.Views.View view)
        {
            CountDownText = view.FindViewById<AHTextView>(Resource.Id.countDownText);
            InitializeText = view.FindViewById<AHTextView>(Resource.Id.initiatingText);

            sendNowButton = view.FindViewById<AHButton>(Resource.Id.sendNowButton);
            cancelButton = view.FindViewById<AHButton>(Resource.Id.cancelButton);
            sendNowButton.Click += SendEmergencyClick;
            cancelButton.Click += FinalizePopup;
        }

        private void InitializeStrings(global::Android.Views.View view)
        {
            view.FindViewById<TextView>(Resource.Id.youCanAddInfo).Text = Res.strings.you_can_add_info;
            sendNowButton.UseAutoResizeFont = true;
            cancelButton.UseAutoResizeFont = true;
            sendNowButton.Text = Res.strings.send_now;
            cancelButton.Text = Res.strings.cancel;
        }

        private void SendEmergencyClick(object sender, EventArgs args)
        {
            if (viewModel != null)
                viewModel.Send();
        }

        private void FinalizePopup(object sender, EventArgs args)
        {
            if (viewModel != null)
                viewModel.Cancel();

            // Dismiss does not go through OnCancel, so the view model is cancelled above before
            // closing.
            Dismiss();
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            if (viewModel != null)
                viewModel.Cancel();

            base.OnCancel(dialog);
        }

        public async void Start()
        {
            if (viewModel != null)
            {
                InitializeText.Text = viewModel.Title;
                // The counter starts only once the permission check has completed.
                await checkLocationPermission();
                viewModel.StartCounter();
            }
        }

        private void UpdateView(int count)
        {
            // Ticks that arrive after OnDetach are dropped, because context is null then.
            if (this.context is BaseActivity)
                (this.context as BaseActivity).RunOnUiThread(() =>
                {
                    // D formats the count as a plain decimal integer, e.g. 7 shows as "7".
                    CountDownText.Text = $"{count:D}";
                });
        }
    }
}
