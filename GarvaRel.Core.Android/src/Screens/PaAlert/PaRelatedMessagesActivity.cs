/*
 * Lists the messages tied to one event id in a ListView. PaRelatedMessagesActivity reads the id
 * from its intent and builds a ReminderViewModel with UpdateReminderList as the callback. It
 * starts the view model in OnResume and stops it in OnPause. Each callback puts the view model's
 * current data source on PAAdapter and asks the list to redraw. PAAdapter picks a row view by each
 * descriptor's RowType, creating or reusing a PaDetailsRowView for PaCell rows. PaDetailsRowView
 * fills its title, time and body from a PaCellViewModel.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Model.PersonnelAccountability;
using AndroidX.Core.Graphics;
using GarvaRel.Shared.ViewModel;
using Android.Runtime;
using GarvaRel.Shared.ViewModel.CellsViewModel;
using GarvaRel.Shared;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.PaAlert
{
    /// <summary>
    /// The rows come from DataSource rather than from the ArrayAdapter's own item list. Count,
    /// GetView and GetItemViewType all read DataSource.Rows.
    /// </summary>
    public class PAAdapter : ArrayAdapter
    {
        /// <summary>
        /// Stays null until the activity's first update, and Count reports 0 while it is null.
        /// </summary>
        public ReminderDataSource DataSource { get; set; }

        public PAAdapter(Context context, int resource) :
            base(context, resource)
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A missing descriptor, from a null data source or a position past the row count,
            // produces a null view.
            var rowModel = GetDescriptor(position);
            if (rowModel == null)
            {
                return null;
            }

            if (rowModel.RowType == DetailsRowDescriptor.GeneralRowType.PaCell)
            {
                return CreatPaCell(rowModel, convertView, parent);
            }

            return convertView; // we should never be here.
        }

        /// <summary>
        /// convertView is reused only when it is already a PaDetailsRowView. Otherwise a new row is
        /// created and returned, so the ListView can recycle it later.
        /// </summary>
        private View CreatPaCell(DetailsRowDescriptor model, View convertView, ViewGroup parent)
        {
            PaDetailsRowView view = convertView as PaDetailsRowView;
            if (view == null)
            {
                convertView = view = new PaDetailsRowView(parent.Context);
            }

            // This runs for both recycled and new rows, so a reused row never keeps the previous
            // row's text.
            view.UpdateView(model);
            return convertView;
        }


        private DetailsRowDescriptor GetDescriptor(int position)
        {
            DetailsRowDescriptor descriptor = null;
            if (DataSource == null)
            {
                return null;
            }

            // A position at or beyond the row count yields null instead of throwing.
            if (position < DataSource.Rows.Count)
            {
                descriptor = DataSource.Rows[position];
            }
            return descriptor;
        }

        public override long GetItemId(int position)
        {
            // Every row reports the same id, 0.
            return 0;
        }

        /// <summary>
        /// Reports one view type for each name in GeneralRowType, so ListView keeps a separate
        /// recycle pool per type; an enum with three members gives 3. ListView expects the values
        /// from GetItemViewType to fall in 0 to count minus one.
        /// </summary>
        public override int ViewTypeCount {
            get {
                return Enum.GetNames(typeof(DetailsRowDescriptor.GeneralRowType)).Length;
            }
        }

        public override int Count
        {
            get
            {
                if (DataSource != null)
                {
                    return DataSource.Rows.Count;
                }
                return 0;
            }
        }

        public override int GetItemViewType(int position)
        {
            var rowModel = GetDescriptor(position);
            if (rowModel == null) {
                // Positions with no descriptor report type 0.
                return 0;
            }
            return (int)rowModel.RowType;
        }

    }

    public class PaDetailsRowView : LinearLayout
    {
        AHTextView titleText;
        AHTextView dateText;
        AHTextView bodyText;

        PaCellViewModel ViewModel
        {
            get; set;
        }


        public PaDetailsRowView(Context context) : base(context)
        { 
            Initialize();
        }


        public PaDetailsRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public PaDetailsRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Because attachToRoot is true, the layout's children are placed inside this
            // LinearLayout, and the FindViewById calls that follow search this row.
            LayoutInflater.From(this.Context).Inflate(Resource.Layout.view_reminder_details, this, true);
            titleText = FindViewById<AHTextView>(Resource.Id.titleText);
            dateText = FindViewById<AHTextView>(Resource.Id.dateText);
            bodyText = FindViewById<AHTextView>(Resource.Id.bodyText);

            this.Click += (object r, EventArgs e) =>
            {
            };
        }

        public void UpdateView(DetailsRowDescriptor model)
        {
            // Title, time and body are trimmed before display.
            ViewModel = model as PaCellViewModel;
            titleText.Text = ViewModel.Title.Trim();
            dateText.Text = ViewModel.Time.Trim();
            // A body that is empty after trimming is hidden with Gone, so it takes no space. The
            // Visible branch matters because a recycled row may have been hidden for an earlier
            // row.
            if (ViewModel.Body.Trim().Length == 0) {
                bodyText.Visibility = ViewStates.Gone;
            } else {
                bodyText.Visibility = ViewStates.Visible;
                bodyText.Text = ViewModel.Body.Trim();
            }
        }
    }

    [Activity(Label = "PaRelatedMessagesActivity", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden)]
    public class PaRelatedMessagesActivity : BaseActivity
    {
        /// <summary>
        /// Intent extra key for the event id, which defaults to 0 when the extra is absent.
        /// </summary>
        public const string PaEventIdKey = "PaEventIdKey";

        private ListView mListView;
        private PAAdapter adapter;
        private ReminderViewModel viewModel;
        AHTextView networkWarning;

        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_related_messages_list);
            int paEventId = this.Intent.GetIntExtra(PaEventIdKey, 0);
            // UpdateReminderList is the callback the view model uses to deliver new data.
            viewModel = new ReminderViewModel(paEventId,UpdateReminderList);
            this.Register(viewModel);

            var toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, viewModel.ScreenTitle, true, false);

            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);

            mListView = FindViewById<ListView>(Resource.Id.reminder_list);
            // The resource id 0 is not used to inflate anything, because GetView builds its own
            // rows.
            mListView.Adapter = adapter = new PAAdapter(this, 0);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The view model is started after the base resume and stopped in OnPause before the
            // base pause.
            viewModel.OnShow();
        }

        private void UpdateReminderList()
        {
            // The whole data source is replaced. NotifyDataSetChanged then makes the ListView
            // query Count and GetView again.
            adapter.DataSource = viewModel.GetDataSource();
            adapter.NotifyDataSetChanged();
        }

        protected override void OnPause()
        {
            viewModel.OnHide();
            base.OnPause();
        }

        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        protected override void ManageThemeChange()
        {
        }
    }
}
