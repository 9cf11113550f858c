/*
 * Feeds target-device rows to an Android list. DataSource holds a mix of header and device
 * entries. GetView picks a header or device row view by each entry's RowType and reuses the
 * recycled view when it is of the right type. A device row reports a selection change through
 * UpdateDeviceDictionary. That method writes the change into the view model's working device
 * dictionary and then runs the UpdateRow action supplied by the owner.
 */
using System;
using System.Collections.Generic;
using GarvaRel.Core.Android.Source.Views.AlertPublishViews;
using Android.Content;
using Android.Views;
using Android.Widget;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.ViewModel.PublishAlert;

namespace GarvaRel.Core.Android.Source.Screens.PublishAlert.Fragments
{
    public class TargetDeviceListAdapter : ArrayAdapter
    {
        /// <summary>
        /// Supplied by the owner and run after each selection change from a device row, once the
        /// view model has been updated.
        /// </summary>
        private Action UpdateRow;
        public List<BaseEntry> targetDeviceDataSource = new List<BaseEntry>();
        private TargetDevicesViewModel viewModel;

        public TargetDeviceListAdapter(Context context, int resource, TargetDevicesViewModel viewModel, Action updateRow) : base(context, resource)
        {
            UpdateRow = updateRow;
            this.viewModel = viewModel;
        }

        public List<BaseEntry> DataSource
        {
            get { return targetDeviceDataSource; }
            set
            {
                // Replacing the list calls NotifyDataSetChanged so the list redraws; a null list
                // gives a Count of 0 and a null from GetView.
                targetDeviceDataSource = value;
                NotifyDataSetChanged();
            }
        }

        private View CreateTargetDeviceRow(View convertView, ViewGroup parent, BaseEntry entry, bool showSeparator)
        {
            var targetUserRow = convertView as TargetDeviceListRowView;
            if (targetUserRow == null)
            {
                // New rows are built with UpdateDeviceDictionary as their selection callback.
                convertView = targetUserRow = new TargetDeviceListRowView(parent.Context, UpdateDeviceDictionary);
            }
            targetUserRow.UpdateView((ListEntry)entry, showSeparator);
            return convertView;
        }

        private View CreateHeaderRow(View convertView, ViewGroup parent, BaseEntry entry, int position)
        {
            TargetDeviceHeaderRow targetUserGroupHeader = null;
            if ((convertView == null) || !(convertView is TargetDeviceHeaderRow))
            {
                convertView = targetUserGroupHeader = new TargetDeviceHeaderRow(parent.Context);
            }
            else
            {
                targetUserGroupHeader = (TargetDeviceHeaderRow)convertView;
            }
            targetUserGroupHeader.UpdateView(entry, position);
            return convertView;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var entry = GetDescriptor(position);

            if (entry == null)
                return null;

            switch (entry.RowType)
            {
                case TargetDeviceRowType.ListEntry:
                    // showSeparator is true only for the last row: with 5 entries it is true at
                    // position 4 and false at positions 0 to 3.
                    convertView = CreateTargetDeviceRow(convertView, parent, entry, position == DataSource.Count - 1);
                    break;
                case TargetDeviceRowType.Header:
                    convertView = CreateHeaderRow(convertView, parent, entry, position);
                    break;

            }

            return convertView;
        }

        /// <summary>
        /// Returns null for positions at or past the end instead of throwing.
        /// </summary>
        private BaseEntry GetDescriptor(int position)
        {
            BaseEntry item = null;
            if (DataSource == null)
                return null;

            if (position < DataSource.Count)
            {
                item = DataSource[position];
            }

            return item;
        }

        public override long GetItemId(int position)
        {
            return 0;
        }

        public override int Count
        {
            get { return DataSource != null ? DataSource.Count : 0; }
        }

        public override int GetItemViewType(int position)
        {
            var desc = GetDescriptor(position);
            // Android needs this value in the range 0 to ViewTypeCount-1, so the
            // TargetDeviceRowType values must run from 0 without gaps.
            return (int)desc.RowType;
        }

        public override int ViewTypeCount
        {
            get { return Enum.GetNames(typeof(TargetDeviceRowType)).Length; }
        }

        /// <summary>
        /// The view model is updated first, so the UpdateRow callback already sees the new
        /// selection.
        /// </summary>
        private void UpdateDeviceDictionary(string deviceCommonName, bool isSelected)
        {
            viewModel.UpdateWorkingDeviceDictionary(deviceCommonName, isSelected);
            UpdateRow();
        }
    }
}
