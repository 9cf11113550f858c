/*
 * RecyclerView adapter that lists the devices in BLEDeviceListViewModel's scanned list, followed
 * by one trailing hint row. ItemCount is the device count plus one, or 1 when the list is null.
 * GetItemViewType gives the hint type to any position at or past the device count, so the hint row
 * is always last. The adapter keeps the last bound hint holder so that setting ScanCompleted can
 * rewrite its text without a rebind. A row click goes from the holder's item listener into
 * OnListItemClicked, which moves the selection highlight and raises ItemClick with the position.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.ViewModel;
using Res;

namespace GarvaRel.Core.Android.Source.Screens.PairedDevices
{
    public class ScannedDeviceListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// The int argument is the clicked adapter position; it can be -1 when the holder had no
        /// layout position.
        /// </summary>
        public event EventHandler<int> ItemClick;
        private Context context;
        BLEDeviceListViewModel viewModel;
        private const int VIEW_TYPE_DEVICE = 0;
        private const int VIEW_TYPE_INFOTEXT = 1;

        /// <summary>
        /// Null until the hint row has been bound at least once.
        /// </summary>
        private ScannedDeviceListTextViewHolder hintTextViewHolder;

        private bool _scanCompleted;
        public bool ScanCompleted
        {
            get
            {
                return _scanCompleted;
            }
            set
            {
                // If the hint row is not bound yet, the new value takes effect when
                // OnBindViewHolder calls UpdateHintText.
                _scanCompleted = value;
                if (hintTextViewHolder != null)
                {
                    UpdateHintText();
                }
            }
        }

        void UpdateHintText()
        {
            if (_scanCompleted)
            {
                // After a scan the no-devices info text is shown whatever the list holds; during a
                // scan the row is blank.
                hintTextViewHolder.lastCellTextView.Text = strings.ble_no_devices_info_text;
            }
            else
            {
                hintTextViewHolder.lastCellTextView.Text = string.Empty;
            }
        }

        /// <summary>
        /// -1 means no row is highlighted; rows are compared with it at bind time.
        /// </summary>
        int selectedItemIndex = -1;

        public ScannedDeviceListAdapter(Context context, BLEDeviceListViewModel viewModel)
        {
            this.context = context;
            this.viewModel = viewModel;
        }

        /// <summary>
        /// Resets the selection index and blanks the hint before a new scan.
        /// </summary>
        public void ScanStarting()
        {
            selectedItemIndex = -1;
            ScanCompleted = false;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (viewModel.scannedBLEDeviceList != null)
            {
                // With 3 devices, ItemCount is 4 and only position 3 reaches this branch, which
                // binds the hint row.
                if (position >= viewModel.scannedBLEDeviceList.Count)
                {
                    hintTextViewHolder = holder as ScannedDeviceListTextViewHolder;
                    UpdateHintText();
                    return;
                }

                var viewHolder = holder as ScannedDeviceListAdapterViewHolder;
                viewHolder.buttonAddressText.Text = viewModel.scannedBLEDeviceList[position].DeviceAddress;
                viewHolder.buttonNameText.Text = viewModel.scannedBLEDeviceList[position].DeviceName;
                viewHolder.buttonDescriptionText.Text = strings.ble_physical_duress_button_text;
                viewHolder.buttonImageView.SetImageResource(Resource.Drawable.vlart_button_img);

                // The highlight is decided at every bind, so recycled holders never keep an old
                // selection's background.
                if (position == selectedItemIndex)
                {
                    viewHolder.ChangeBackgroundSelected();
                }
                else
                {
                    viewHolder.ChangeBackgroundDeselected();
                }
            }
            else
            {
                // A null list produces a single hint row at position 0.
                hintTextViewHolder = holder as ScannedDeviceListTextViewHolder;
                UpdateHintText();
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if(viewType == VIEW_TYPE_DEVICE)
            {
                var itemView = LayoutInflater.From(context).Inflate(Resource.Layout.ble_single_device_row, parent, false);
                return new ScannedDeviceListAdapterViewHolder(itemView, OnListItemClicked);
            }

            return new ScannedDeviceListTextViewHolder(LayoutInflater.From(context).Inflate(Resource.Layout.ble_scan_user_info_cell, parent, false));
        }

        /// <summary>
        /// Example: a null list gives 1, an empty list gives 1, and 5 devices give 6.
        /// </summary>
        public override int ItemCount => this.viewModel.scannedBLEDeviceList == null ? 1 : viewModel.scannedBLEDeviceList.Count + 1;

        public override int GetItemViewType(int position)
        {
            if (viewModel.scannedBLEDeviceList == null)
            {
                return VIEW_TYPE_INFOTEXT;
            }

            if (position >= viewModel.scannedBLEDeviceList.Count)
            {
                return VIEW_TYPE_INFOTEXT;
            }

            return VIEW_TYPE_DEVICE;
        }

        /// <summary>
        /// Positions of -1 (a holder not yet laid out) leave the selection unchanged, but ItemClick
        /// is still raised with -1.
        /// </summary>
        void OnListItemClicked(int position)
        {
            if (position > -1)
            {
                // Both the old and the new index are notified, so the old row is rebound
                // deselected and the new one selected.
                NotifyItemChanged(selectedItemIndex);
                selectedItemIndex = position;
                NotifyItemChanged(selectedItemIndex);
            }

            if (this.ItemClick != null)
            {
                this.ItemClick(this, position);
            }
        }
    }

    /// <summary>
    /// Holder for one device row; its background and name weight are switched by the two methods
    /// below.
    /// </summary>
    class ScannedDeviceListAdapterViewHolder : RecyclerView.ViewHolder
    {
        public ImageView buttonImageView;
        public TextView buttonNameText;
        public TextView buttonDescriptionText;
        public TextView buttonAddressText;
        public AndroidX.ConstraintLayout.Widget.ConstraintLayout masterLayout;

        public ScannedDeviceListAdapterViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            buttonImageView = itemView.FindViewById<ImageView>(Resource.Id.deviceImage);
            buttonNameText = itemView.FindViewById<TextView>(Resource.Id.buttonName);
            buttonDescriptionText = itemView.FindViewById<TextView>(Resource.Id.buttonDescription);
            buttonAddressText = itemView.FindViewById<TextView>(Resource.Id.buttonAddress);
            masterLayout = itemView.FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.master_layout);
            // Starts deselected; OnBindViewHolder then applies the real selection state.
            ChangeBackgroundDeselected();
            // LayoutPosition is read when the click happens, so a recycled holder reports its
            // current position rather than the one it was created for.
            itemView.Click += (sender, e) => listener(LayoutPosition);
        }

        public void ChangeBackgroundSelected()
        {
            masterLayout.SetBackgroundResource(Resource.Drawable.background_ble_scan_selected_item);
            buttonNameText.SetTypeface(null, TextViewExtensions.GetTypeFaceStyle(true));
        }
        public void ChangeBackgroundDeselected()
        {
            masterLayout.SetBackgroundResource(Resource.Drawable.background_ble_scan_item);
            buttonNameText.SetTypeface(null, TextViewExtensions.GetTypeFaceStyle(false));
        }
    }

    /// <summary>
    /// Holder for the trailing hint row, whose single text view UpdateHintText writes to.
    /// </summary>
    class ScannedDeviceListTextViewHolder: RecyclerView.ViewHolder
    {
        public TextView lastCellTextView;

        public ScannedDeviceListTextViewHolder(View itemView) : base(itemView)
        {
            lastCellTextView = itemView.FindViewById<TextView>(Resource.Id.singleText);
        }
    }
}
