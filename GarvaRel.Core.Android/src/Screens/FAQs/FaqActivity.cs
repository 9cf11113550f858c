/*
 * Shows a read-only list of FAQ entries from FaqViewModel, under a toolbar whose title also comes
 * from the view model. The nested adapter reads faqItems by position and picks each row's
 * background and divider from where the row sits, so the rows form one grouped block. Supported
 * orientations are set according to the device type before the layout is loaded.
 */
using GarvaRel.Shared.ViewModel;

using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace GarvaRel.Core.Android.Source.Screens.FAQs
{
    [global::Android.App.Activity (ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class FaqActivity : BaseActivity
    {
        private ListView listView;
        private FaqViewModel faqViewModel;

        protected override void ManageOnCreate (Bundle bundle)
        {
            GarvaRel.Core.Android.Source.Utils.ActivityUtils.UpdateActivitySupportedOrientationAccordingToDeviceType(this);
            SetContentView(Resource.Layout.activity_faq);
            faqViewModel = new FaqViewModel();

            var uiToolbar = (AndroidX.AppCompat.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(uiToolbar, faqViewModel.FaqNavigationTitle, true, false);

            listView = FindViewById<ListView>(Resource.Id.listView);
            listView.Adapter = new FaqAdapder(this, faqViewModel);
        }

        public override bool OnSupportNavigateUp()
        {
            // Up in the action bar behaves like the back key; the base call runs afterwards.
            this.OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        protected override void ManageThemeChange()
        {
            // ignored
        }

        /// <summary>
        /// Rows are built only from faqItems by position. GetItemId always returns 0 and GetItem
        /// always returns null, so callers cannot look items up through the adapter.
        /// </summary>
        private class FaqAdapder : BaseAdapter
        {
            private Context context;
            private FaqViewModel faqViewModel;

            public FaqAdapder(Context context, FaqViewModel faqViewModel)
            {
                this.context = context;
                this.faqViewModel = faqViewModel;
            }

            public override long GetItemId(int position)
            {
                return 0;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // A recycled row is reused as is, and every field is overwritten below. A new row
                // is inflated without a parent.
                View newView = convertView;
                if (newView == null)
                {
                    newView = LayoutInflater.FromContext(context).Inflate(Resource.Layout.listcell_faq, null);
                }

                var item = faqViewModel.faqItems[position];

                var divider = newView.FindViewById<View>(Resource.Id.divider);

                var txtNumber = newView.FindViewById<TextView>(Resource.Id.number);
                // For example, item number 3 is shown as "3.".
                txtNumber.Text = item.Number.ToString() + ".";

                var txtQuestion = newView.FindViewById<TextView>(Resource.Id.question);
                txtQuestion.Text = item.Question;

                var txtAnswer = newView.FindViewById<TextView>(Resource.Id.answer);
                txtAnswer.Text = item.Answer;

                // For three items, row 0 uses the top background, row 1 the center one, and row 2
                // the bottom one with its divider hidden. A single item uses the single background
                // and keeps its divider visible.
                if (position == 0 && Count == 1)
                {
                    divider.Visibility = ViewStates.Visible;
                    newView.SetBackgroundResource(Resource.Drawable.listcell_alert_single);
                }
                else if (position == 0)
                {
                    divider.Visibility = ViewStates.Visible;
                    newView.SetBackgroundResource(Resource.Drawable.listcell_alert_top);
                }
                else if (position > 0 && position < Count - 1)
                {
                    divider.Visibility = ViewStates.Visible;
                    newView.SetBackgroundResource(Resource.Drawable.listcell_alert_center);
                }
                else
                {
                    divider.Visibility = ViewStates.Invisible;
                    newView.SetBackgroundResource(Resource.Drawable.listcell_alert_bottom);
                }

                return newView;
            }

            public override int Count
            {
                get
                {
                    return faqViewModel.faqItems.Count;
                }
            }

            public override Java.Lang.Object GetItem(int position)
            {
                return null;
            }
        }
    }
}
