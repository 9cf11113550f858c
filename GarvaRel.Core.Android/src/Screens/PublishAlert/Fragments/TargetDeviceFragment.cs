/*
 * Shows the personal devices that an alert can target, lets the user tick them in a list, and on
 * Done either commits the choice or shows an error and dims the Done item. OnCreateView builds the
 * view model with ReloadData as its callback, and ReloadData copies the view model's device list
 * into the adapter on the UI thread. The ticked devices survive recreation as one serialized
 * string, written in OnSaveInstanceState and handed back to the view model in OnViewStateRestored.
 * The Enabled flag is shared by Done, UpdateRow and OnPrepareOptionsMenu, and
 * InvalidateOptionsMenu makes the menu read it again.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.ViewModel.PublishAlert;
using Res;
using static Android.Views.View;

namespace GarvaRel.Core.Android.Source.Screens.PublishAlert.Fragments
{
    public class TargetDeviceFragment : BaseFragment
    {
        private TargetDevicesViewModel viewModel;
        private ViewGroup errorContainer;
        private AHTextView errorText;
        private ListView listView;
        private const string PersonalDeviceListKey = "personal_device_list";
        private TargetDeviceListAdapter adapter;
        private AHTextView targetUserHint;

        public TargetDeviceFragment()
        {
            FragmentName = this.Class.Name;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this flag the fragment's OnCreateOptionsMenu and OnPrepareOptionsMenu are
            // not called, and no Done item appears.
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_target_devices_edit, container, false);

            targetUserHint = view.FindViewById<AHTextView>(Resource.Id.targetDeviceHint);
            targetUserHint.Text = strings.target_users_screen_text;

            // ReloadData is passed in as the view model's refresh callback, and it reads adapter.
            viewModel = new TargetDevicesViewModel(publishAlertFragmentContext.PublishAlertContext, ReloadData);
            this.Register(viewModel);

            errorContainer = view.FindViewById<ViewGroup>(Resource.Id.errorContainer);
            errorText = view.FindViewById<AHTextView>(Resource.Id.errorText);
            listView = view.FindViewById<ListView>(Resource.Id.deviceList);

            //display list of persnal devices
            listView.Adapter = adapter = new TargetDeviceListAdapter(Activity, 0, viewModel, UpdateRow);
            listView.FastScrollEnabled = true;

            // Init runs only after the adapter has been assigned, because ReloadData, the callback
            // given to the view model, dereferences adapter. The adapter also gets UpdateRow,
            // which clears a shown error when a row changes.
            viewModel.Init();

            SetActionBar();

            return view;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // The view model can still be null if the view was never created, so nothing is saved
            // in that case.
            if (outState != null && viewModel != null)
            {
                // Management of orientation change
                outState.PutString(PersonalDeviceListKey, viewModel.GetSerializedWorkingDeviceDictionary());
            }
        }

        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            base.OnViewStateRestored(savedInstanceState);
            // OnViewStateRestored comes after OnCreateView in the fragment lifecycle, so viewModel
            // already exists when the saved selection is applied.
            if (savedInstanceState != null)
            {
                // Configuration management
                string selectedWorkingDeviceDictionary = savedInstanceState.GetString(PersonalDeviceListKey);
                if (selectedWorkingDeviceDictionary != null)
                {
                    viewModel.UpdateWorkingDeviceDictionary(selectedWorkingDeviceDictionary);
                }
            }
        }

        private void ReloadData()
        {
            if (viewModel != null)
            {
                // The callback can come from any thread, and the adapter may only be changed on
                // the UI thread.
                Activity.RunOnUiThread(() =>
                {
                    adapter.DataSource = viewModel.TargetDevicesList;
                    adapter.NotifyDataSetChanged();
                });
            }
        }

        public override void RefreshFragment()
        {
            SetActionBar();
        }

        private void SetActionBar()
        {
            publishAlertFragmentContext.SetActionBar(strings.personal_devices, "", true);
        }

        /// <summary>
        /// Save the target device and finish the page on the Done button
        /// If none device selected - display error
        /// </summary>
        private void Done()
        {
            // The error is hidden first, so it stays visible only when this attempt fails.
            errorContainer.Visibility = ViewStates.Gone;
            if (viewModel.IsAnyDeviceTargetted())
            {
                viewModel.UpdateTargetDevices();
                Activity.OnBackPressed();
            }
            else
            {
                errorContainer.Visibility = ViewStates.Visible;
                errorText.Text = strings.select_one_personal_devices;
                // Enabled is set to false and the menu is invalidated, so OnPrepareOptionsMenu
                // disables the Done item and dims it. UpdateRow reverses this.
                Enabled = false;
                Activity.InvalidateOptionsMenu();
            }
        }

        // Hide error when user interact with a checkbox
        private void UpdateRow()
        {
            // The menu is rebuilt only while the error is shown, so ordinary row taps do not
            // invalidate it.
            if (errorContainer.IsShown)
            {
                errorContainer.Visibility = ViewStates.Gone;
                Enabled = true;
                Activity.InvalidateOptionsMenu();
            }
        }

        private bool Enabled = true;

        // The ActionBar is getting destroyed and re-create on orientation change, so we should override this 
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Any items already in the menu are cleared, so after inflation the Done item is the
            // first item.
            menu.Clear();
            inflater.Inflate(Resource.Menu.menu_done, menu);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            // GetItem(0) relies on the Done item being first, which the Clear before inflation
            // ensures.
            IMenuItem item = menu.GetItem(0);
            item.SetTitle(strings.done);

            item.SetEnabled(Enabled);
            // The alpha is reset to full (255) each time. When Done is disabled it drops to 77,
            // about 30% opacity (77/255).
            item.Icon.Alpha = 255;
            if (!Enabled)
            {
                item.Icon.Alpha = 77;
            }

            base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_done_button)
            {
                Done();
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
