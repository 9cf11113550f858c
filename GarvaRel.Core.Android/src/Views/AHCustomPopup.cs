using Android.App;
using Android.Content;
using Android.Views;
using Android.OS;
using Android.Widget;
using Fragment = AndroidX.Fragment.App.DialogFragment;
using Android.Graphics.Drawables;
using Color = Android.Graphics.Color;
using Android.Util;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Screens;

namespace GarvaRel.Core.Android.Source.Views
{
    /// <summary>
    /// AH custom popup.
    /// </summary>
    public class AHCustomPopup : Fragment
    {
        /// <summary>
        /// The context.
        /// </summary>
        private Context context;

        /// <summary>
        /// The position.
        /// </summary>
        private int position;

        /// <summary>
        /// The name of the scenario.
        /// </summary>
        private string scenarioName;

        /// <summary>
        /// The bottom offset.
        /// </summary>
        private const int bottomOffset = 60;

        /// <summary>
        /// The top offset.
        /// </summary>
        private const int topOffset = 30;

        /// <summary>
        /// Gets the new instance of AH custom popup.
        /// </summary>
        /// <returns>The new instance.</returns>
        /// <param name="context">Context.</param>
        /// <param name="position">Position.</param>
        /// <param name="scenarioName">Scenario name.</param>
        public static AHCustomPopup NewInstance(Context context, int position, string scenarioName)
        {
            // Arguments are kept only in fields, not in a Bundle, so they survive only while this
            // same instance is kept; RetainInstance in OnCreate is what keeps them across activity
            // recreation.
            return new AHCustomPopup
            {
                context = context,
                position = position,
                scenarioName = scenarioName
            };
        }

        /// <summary>
        /// Raises the create event.
        /// </summary>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Keeps this fragment object, and with it position and scenarioName, when the activity
            // is recreated; without it a recreated popup would have a null name and zero position.
            RetainInstance = true;
            SetStyle((int)DialogFragmentStyle.Normal, Resource.Style.AHCustomDialog);
        }

        /// <summary>
        /// Raises the attach.
        /// </summary>
        /// <param name="context">Context.</param>
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // The cast throws InvalidCastException if the popup is attached to anything but a
            // BaseActivity.
            this.context = (BaseActivity)context;
        }

        /// <summary>
        /// Raises the detach event.
        /// </summary>
        public override void OnDetach()
        {
            base.OnDetach();
            // Dropping the reference lets the detached activity be collected, since the retained
            // fragment outlives it.
            context = null;
        }

        /// <summary>
        /// Raises the destroy view event.
        /// </summary>
        public override void OnDestroyView()
        {
            Dialog dialog = Dialog;
            // handles https://code.google.com/p/android/issues/detail?id=17423
            if (dialog != null && RetainInstance)
            {
                // With a retained instance the dialog's dismiss message can still point at the old
                // fragment and dismiss it when the view is torn down; clearing it prevents that.
                dialog.SetDismissMessage(null);
            }
            base.OnDestroyView();
        }

        /// <summary>
        /// Raises the create view event.
        /// </summary>
        /// <param name="inflater">Inflater.</param>
        /// <param name="container">Container.</param>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // RequestFeature must run before any content is set on the window, so this has to come
            // before the view is returned.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            var attribute = Dialog.Window.Attributes;

            // https://developer.android.com/guide/topics/security/tapjacking.html#full-screen
            UtilsHelper.EnableObfuscationForDialog(Dialog.Window);

            // Uses the context set in OnAttach; OnCreateView runs after attach, so it is not null
            // here.
            var displaymetrics = context.Resources.DisplayMetrics;

            // Two thirds of the screen height is the split point: for a 1920 px screen, y is 1280.
            var y = (displaymetrics.HeightPixels * 2) / 3;

            // Taps in the lower third get the popup placed above the tap, anchored from the
            // bottom, so it stays on screen.
            if (position > y)
            {
                Dialog.Window.SetGravity(GravityFlags.Bottom | GravityFlags.CenterHorizontal);
                // With bottom gravity Y counts up from the bottom edge: a tap at 1500 on a 1920 px
                // screen gives 1920 - 1500 - 60 = 360.
                attribute.Y = displaymetrics.HeightPixels - position - bottomOffset;
            }
            else
            {
                Dialog.Window.SetGravity(GravityFlags.Top | GravityFlags.CenterHorizontal);
                // With top gravity Y counts down from the top: a tap at 400 gives 430, just below
                // the tap.
                attribute.Y = position + topOffset;
            }

            // Attributes returns a copy of the layout params, so the edited values take effect
            // only when assigned back.
            Dialog.Window.Attributes = attribute;

            var rootView = inflater.Inflate(Resource.Layout.view_custom_popup, container, false);

            //find the text view for description and set the message
            rootView.FindViewById<TextView>(Resource.Id.scenarioTitle).Text = scenarioName;

            return rootView;
        }

        /// <summary>
        /// Raises the configuration changed event.
        /// </summary>
        /// <param name="newConfig">New config.</param>
        public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            if (Dialog != null && Dialog.IsShowing)
            {
                // Position was measured in the old orientation, so the popup is dismissed rather
                // than left at a wrong spot.
                Dismiss();
            }
        }
    }
}
