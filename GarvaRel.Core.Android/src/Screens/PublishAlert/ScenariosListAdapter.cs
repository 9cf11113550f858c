/*
 * Binds the view model's scenarios to a ListView, one row per scenario, with a name, a divider and
 * a background chosen by position. Rows are recycled, so a ViewHolder in each row's Tag carries
 * the id and name of the scenario the row currently shows. The click handlers are attached once
 * and read that holder when they fire. A tap opens PublishAlertActivity or
 * SimplePublishAlertActivity depending on IsEditTargetingEnabled, and a long press shows a popup
 * at the row's vertical position.
 */
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.ViewModel.PublishAlert;
using Java.Lang;
using System;
using String = System.String;

namespace GarvaRel.Core.Android.Source.Screens.PublishAlert
{
    public class ScenariosListAdapter : BaseAdapter
    {
        ScenariosListViewModel viewModel;
        readonly Context context;

        public ScenariosListAdapter(Context context, ScenariosListViewModel vModel)
        {
            viewModel = vModel;
            this.context = context;
        }

        /// <summary>
        /// The position serves as the id. Ids are not stable across data changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Handlers are attached only when a row is first inflated. They read the Tag at event
            // time instead of capturing values, so they stay correct after the row is recycled for
            // another position.
            if (convertView == null)
            {
                var holder = new ViewHolder();
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.list_cell_simple, parent, false);
                convertView.Click += (sender, e) => OpenPublishAlert(((ViewHolder)convertView.Tag).Id, ((ViewHolder)convertView.Tag).ScenarioName);
                convertView.LongClick += (sender, e) => OnLongClick(convertView, ((ViewHolder)convertView.Tag).ScenarioName);
                convertView.Tag = holder;
            }

            // The last row hides its divider. For Count 3, rows 0 and 1 show a divider and row 2
            // does not.
            convertView.FindViewById(Resource.Id.divider).Visibility = (position < Count - 1) ? ViewStates.Visible : ViewStates.Invisible;

            var name = convertView.FindViewById<AHTextView>(Resource.Id.nameText);
            name.SetSingleLine(true);
            name.Ellipsize = TextUtils.TruncateAt.End;
            // The holder is updated on every bind, including recycled rows, so taps use this
            // position's scenario.
            name.Text = viewModel.GetScenario(position).Name;
            ((ViewHolder)convertView.Tag).Id = viewModel.GetScenario(position).Id;
            ((ViewHolder)convertView.Tag).ScenarioName = viewModel.GetScenario(position).Name;

            // The background depends on the row's place in the list. A lone row gets the single
            // shape. Otherwise, for Count 3, row 0 is top, row 1 center and row 2 bottom.
            if (Count == 1)
            {
                convertView.SetBackgroundResource(Resource.Drawable.listcell_user_single);
            }
            else if (position == 0)
            {
                convertView.SetBackgroundResource(Resource.Drawable.listcell_user_top);
            }
            else if (position == Count - 1)
            {
                convertView.SetBackgroundResource(Resource.Drawable.listcell_user_bottom);
            }
            else
            {
                convertView.SetBackgroundResource(Resource.Drawable.listcell_user_center);
            }

            return convertView;
        }

        private void OnLongClick(View convertView, String scenarioName)
        {
            // GetLocationInWindow fills the array with x and y. Only y is passed on, to place the
            // popup.
            int[] listLocation = new int[2];
            convertView.GetLocationInWindow(listLocation);
            int y = listLocation[1];

            // Requires the adapter's context to be a BaseActivity, since its fragment manager
            // shows the popup.
            var ft = ((BaseActivity)context).SupportFragmentManager.BeginTransaction();
            AHCustomPopup.NewInstance((BaseActivity)context, y, scenarioName).Show(ft, "fragment_popup");
        }

        /// <summary>
        /// Read live from the view model, so the row count follows the data after a refresh.
        /// </summary>
        public override int Count => viewModel.ScenariosCount;

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        void OnListReady()
        {
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Both targets receive PublishAlertActivity's keys. SimplePublishAlertActivity's keys have
        /// the same string values, because nameof on a qualified member yields only the member
        /// name.
        /// </summary>
        void OpenPublishAlert(string id, string scenarioName)
        {
            Intent intent = null;
            if (viewModel.IsEditTargetingEnabled)
            {
                intent = new Intent(context, typeof(PublishAlertActivity));
            }
            else
            {
                intent = new Intent(context, typeof(SimplePublishAlertActivity));
            }

            intent.PutExtra(PublishAlertActivity.ScenarioIdExtra, id);
            intent.PutExtra(PublishAlertActivity.ScenarioNameExtra, scenarioName);
            context.StartActivity(intent);
        }
        
        /// <summary>
        /// Derives from Java.Lang.Object so that it can be stored in View.Tag.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {
            public string Id { get; set; }
            public String ScenarioName{ get; set; }
        }
    }
}
