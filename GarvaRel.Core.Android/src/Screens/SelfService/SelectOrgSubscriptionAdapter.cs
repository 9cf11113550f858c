/*
 * Feeds a RecyclerView with a mixed list of header rows and selectable rows taken from a list of
 * BaseEntry. Each entry's RowType picks one of two view types. OnCreateViewHolder inflates a
 * separator layout for headers or a list-item layout for rows, and OnBindViewHolder writes the
 * entry's Name into the matching text view. Assigning DataSource replaces the whole list and
 * redraws it. A tap on a row reports its position to OnItemClicked, which looks up the entry and
 * passes it to the callback given at construction.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Utils;
using AndroidX.AppCompat.Widget;
using Shared.ViewModel.SelfService;
using System.Linq;
using Java.Util;
using GarvaRel.Core.Android.Source.Utils;
using System.Xml.Schema;

namespace GarvaRel.Core.Android.Source.Screens.SelfService
{
    internal class SelectOrgSubscriptionAdapter  : RecyclerView.Adapter
    {
        #region Member Variables

        #region Private/Protected Variables

        /// <summary>
        /// View type ids returned by GetItemViewType and checked in OnCreateViewHolder; any value
        /// other than VIEW_TYPE_HEADER gets the list-item layout.
        /// </summary>
        private const int VIEW_TYPE_HEADER = 0;
        private const int VIEW_TYPE_LIST_ITEM = 1;
        #endregion
        #endregion

        #region Members
        private List<BaseEntry> subscriptionDataSource;

        /// <summary>
        /// Supplied by the owner and invoked with the tapped entry.
        /// </summary>
        Action<ListEntry> OnItemClick;

        public List<BaseEntry> DataSource
        {
            get { return subscriptionDataSource; }
            set
            {
                // Only assignment triggers a redraw, so edits made to the list in place are not
                // shown until it is assigned again.
                subscriptionDataSource = value;
                NotifyDataSetChanged();
            }
        }
        #endregion


        #region Constructor

        public SelectOrgSubscriptionAdapter(Action<ListEntry> onItemClick)
        {
            OnItemClick = onItemClick;
        }
        #endregion


        #region RecyclerView Methods

        public override int ItemCount
        {
            get
            {
                // A null list counts as empty, so no rows are created or bound.
                return DataSource == null ? 0 : DataSource.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // GetDescriptor gives null for a null list or a position past the end, and binding
            // then does nothing.
            var data = GetDescriptor(position);
            if (data == null)
                return;

            // The casts rely on GetItemViewType having picked the holder type from this same
            // RowType; any other RowType leaves the row untouched.
            switch (data.RowType)
            {
                case RowType.LIST_ITEM:
                    ((ListRowViewHolder)holder).TxtName.Text = data.Name;
                    break;
                case RowType.HEADER_ITEM:
                    ((HeaderRowViewHolder)holder).TxtHeader.Text = data.Name;
                    break;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == VIEW_TYPE_HEADER)
            {
                var v = LayoutInflater.From(parent.Context)
                                      .Inflate(Resource.Layout.list_header_row, parent, false);
                var header = v.FindViewById<AHTextView>(Resource.Id.textSeparator);
                return new HeaderRowViewHolder(v) { TxtHeader = header };
            }
            var itemView = LayoutInflater.From(parent.Context)
                                        .Inflate(Resource.Layout.alert_summary_user_list_item, parent, false);
            var txtName = itemView.FindViewById<AHTextView>(Resource.Id.userName);
            txtName.SetTextAppearance(Resource.Style.AHHeadingStyle_SubTitle);
            // Rows get OnItemClicked, so taps come back through this adapter before reaching the
            // owner's callback.
            var vh = new ListRowViewHolder(itemView, OnItemClicked) { TxtName = txtName };
            return vh;
        }

        void OnItemClicked(int position)
        {
            
            // If the entry is not a ListEntry, the as-cast gives null and the callback receives
            // null.
            var selectedItem = DataSource[position] as ListEntry;
            OnItemClick?.Invoke(selectedItem);
        }        

        public override int GetItemViewType(int position)
        {
            base.GetItemViewType(position);
            var selected = DataSource[position];
            // For example, an entry with RowType.HEADER_ITEM maps to 0 and any other RowType maps
            // to 1.
            return selected.RowType == RowType.HEADER_ITEM ? VIEW_TYPE_HEADER : VIEW_TYPE_LIST_ITEM;
        }

        private BaseEntry GetDescriptor(int position)
        {
            // Only the upper bound is checked.
            BaseEntry data = null;
            if (DataSource == null)
                return null;
            if (position < DataSource.Count)
            {
                data = DataSource[position];
            }
            return data;
        }
        #endregion



    }
    /// <summary>
    /// Row holder for selectable entries; it forwards taps as a position.
    /// </summary>
    public class ListRowViewHolder : RecyclerView.ViewHolder
    {
        public View convertView;

        public ListRowViewHolder(View view, Action<int> listener) : base(view)
        {
            convertView = view;
            // LayoutPosition is read when the tap happens, so it reflects where the row sits at
            // that moment, not where it was when created.
            convertView.Click += (sender, e) => listener(base.LayoutPosition);
        }

        public TextView TxtName { get; set; }
    }

    /// <summary>
    /// Header holder; it has no click handler, so headers cannot be selected.
    /// </summary>
    public class HeaderRowViewHolder : RecyclerView.ViewHolder
    {
        public View convertView;

        public HeaderRowViewHolder(View view) : base(view)
        {
            convertView = view;
        }

        public TextView TxtHeader { get; set; }
    }
}
