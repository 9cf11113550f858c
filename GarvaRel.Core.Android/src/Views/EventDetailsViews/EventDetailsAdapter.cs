/*
 * Binds an event's detail rows from an EventBaseDataSource to a ListView. It uses the data source
 * instead of the ArrayAdapter's own item list: Count, GetItemViewType and GetView all read
 * DataSource.Rows. GetView switches on each descriptor's RowType to a per-kind builder. Each
 * builder reuses convertView only when it already has the matching row class, then rebinds it from
 * the descriptor. After that, GetView picks a top, center or bottom background by position. Map
 * rows are the exception: a single MapRowView, created when Map is assigned, is returned for every
 * map cell.
 */
using Android.Content;
using Android.Views;
using Android.Widget;

using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Media;
using GarvaRel.Core.Android.Source.Views.Rows;
using GarvaRel.Shared.Model.Event.EventDataSource;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using CellsViewModel = GarvaRel.Shared.ViewModel.CellsViewModel;
using Android.Graphics;

namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    public class EventDetailsAdapter : ArrayAdapter
    {
        /// <summary>
        /// Backing field for DataSource; null until the owner assigns one, and while it is null the
        /// adapter reports no rows.
        /// </summary>
        EventBaseDataSource dataSource;

        /// <summary>
        /// Setter only. Each non-null map creates a new MapRowView that wraps it. Null is ignored,
        /// so MapRow stays null until a real map is given.
        /// </summary>
        public AHMapView Map
        {
            set 
            {
                if (value!=null && value != null)
                {
                    MapRow = new MapRowView(Context);
                    MapRow.Map = value;
                }
            }
        }

        /// <summary>
        /// The single map row shared by all map cells; CreateMapCell returns it and does not use
        /// convertView.
        /// </summary>
        MapRowView MapRow { get; set; }
        /// <summary>
        /// Handed to media and alert attachment rows on every bind, so they can open attachments.
        /// </summary>
        public IMediaPresenter MediaPresenter { get; set; }

        /// <summary>
        /// Assigning a new source calls NotifyDataSetChanged, so the list rebuilds from the new
        /// rows.
        /// </summary>
        public new EventBaseDataSource DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                dataSource = value;
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Becomes true once any map-type disclosure row has been bound. Nothing here resets it, so
        /// every later disclosure row receives true.
        /// </summary>
        public bool HasMap { get; set; }

       /// <summary>
       /// Resource 0 is enough, because every row view is built in code.
       /// </summary>
       public EventDetailsAdapter(Context context) : this(context, 0) { }

       public EventDetailsAdapter(Context context, int resource) :base(context, resource)
        {
            HasMap = false;
        }

        /// <summary>
        /// Returns null when no descriptor exists, that is, when there is no data source or the
        /// position is at or past Rows.Count.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {           
            var model = GetDescriptor(position);
            if (model == null)
            {
                return null;
            }

            // Each builder creates a fresh row when convertView is null or belongs to another row
            // class, and otherwise rebinds the recycled view.
            switch (model.RowType)
            {
                case DetailsRowDescriptor.GeneralRowType.HeaderCell:
                    convertView = CreateHeaderCell(convertView, parent, model);
                    break;
                case DetailsRowDescriptor.GeneralRowType.CategoryCell:
                    convertView = CreateCategoryCell(convertView, parent, model);
                    break;
                case DetailsRowDescriptor.GeneralRowType.DisclosureCell:
                    convertView = CreateDisclosureCell(convertView, parent, model);
                    break;
                case DetailsRowDescriptor.GeneralRowType.EventReplyCell:
                    convertView = CreateEventReplyCell(convertView, parent, model);
                    break;
                case DetailsRowDescriptor.GeneralRowType.MediaSendCell:
                    convertView = CreateSingleMediaRow(convertView, parent, model);
                    break;
                case DetailsRowDescriptor.GeneralRowType.OneLinerCell:
                    convertView = CreateOneLinerCell(convertView, parent, model);
                    break;
                case DetailsRowDescriptor.GeneralRowType.RelatedInfoCell:
                    convertView = CreateRelatedInfoCell(convertView, parent, model);
                    break;
                case DetailsRowDescriptor.GeneralRowType.MapCell:
                    convertView = CreateMapCell(convertView, parent, model);
                    break;
                case DetailsRowDescriptor.GeneralRowType.SubTitleCell:
                    convertView = CreateSubTitleCell(convertView, parent, model);
                    break;
                case DetailsRowDescriptor.GeneralRowType.AlertAttachmentCell:
                    convertView = CreateAlertAttachmentCell(convertView, parent, model);
                    break;
            }

            // With 3 rows, position 0 gets top, 1 gets center and 2 gets bottom. With a single
            // row, position 0 matches the first test and gets top.
            if(position == 0)
            {
                convertView.SetBackgroundResource(Resource.Drawable.listcell_user_top);
            }
            else if(position == Count - 1)
            {
                convertView.SetBackgroundResource(Resource.Drawable.listcell_user_bottom);
            }
            else
            {
                convertView.SetBackgroundResource(Resource.Drawable.listcell_user_center);
            }
            return convertView;
        }

        View CreateHeaderCell(View convertView, ViewGroup parent, DetailsRowDescriptor model)
        {
            HeaderRowView headerRow = null;
            if (convertView == null || !(convertView is HeaderRowView))
            {
                convertView = headerRow = new HeaderRowView(parent.Context, model);
            }
            else
            {
                headerRow = convertView as HeaderRowView;
            }

            headerRow.UpdateView(model);
            return convertView;
        }

        View CreateCategoryCell(View convertView, ViewGroup parent, DetailsRowDescriptor model)
        {
            CategoryRowView categoryRow = null;
            if (convertView == null || !(convertView is CategoryRowView))
            {
                convertView = categoryRow = new CategoryRowView(parent.Context);
            }
            else
            {
                categoryRow = convertView as CategoryRowView;
            }

            categoryRow.UpdateView(model);
            return convertView;
        }

        View CreateDisclosureCell(View convertView, ViewGroup parent, DetailsRowDescriptor model)
        {
            DisclosureRowView disclosureRow = null;
            if (convertView == null || !(convertView is DisclosureRowView))
            {
                convertView = disclosureRow = new DisclosureRowView(parent.Context);
            }
            else
            {
                disclosureRow = convertView as DisclosureRowView;
            }
            // Disclosure descriptors must be DisclosureCellViewModel instances, because of the
            // cast. A map-type disclosure permanently sets HasMap.
            if (((CellsViewModel.DisclosureCellViewModel)model).DisclosureType == CellsViewModel.DisclosureCellViewModel.DisclosureRowType.Map)
            {
                HasMap = true;
            }

            disclosureRow.UpdateView((CellsViewModel.DisclosureCellViewModel)model, HasMap);
            return convertView;
        }

        View CreateEventReplyCell(View convertView, ViewGroup parent, DetailsRowDescriptor model)
        {
            EventReplyRowView eventReplyRow = null;
            if (convertView == null || !(convertView is EventReplyRowView))
            {
                convertView = eventReplyRow = new EventReplyRowView(parent.Context);
            }
            else
            {
                eventReplyRow = convertView as EventReplyRowView;
            }

            eventReplyRow.UpdateView(model);
            return convertView;
        }

        View CreateSingleMediaRow(View convertView, ViewGroup parent, DetailsRowDescriptor model)
        {
            SingleMediaRowView singleMediaVIew = null;
            if (convertView == null || !(convertView is SingleMediaRowView))
            {
                convertView = singleMediaVIew = new SingleMediaRowView(parent.Context);
            }
            else
            {
                singleMediaVIew = convertView as SingleMediaRowView;
            }
            // Reassigned on every bind, so a recycled row always carries this adapter's presenter.
            singleMediaVIew.MediaDelegate = MediaPresenter;
            singleMediaVIew.UpdateView(model);
            return convertView;
        }

        View CreateOneLinerCell(View convertView, ViewGroup parent, DetailsRowDescriptor model)
        {
            OneLinerRowView oneLinerRow = null;
            if (convertView == null || !(convertView is OneLinerRowView))
            {
                convertView = oneLinerRow = new OneLinerRowView(parent.Context, model);
            }
            else
            {
                oneLinerRow = convertView as OneLinerRowView;
            }

            oneLinerRow.UpdateView(model);
            return convertView;
        }

        View CreateRelatedInfoCell(View convertView, ViewGroup parent, DetailsRowDescriptor model)
        {
            RelatedInfoRowView relatedInfoRow = null;
            if (convertView == null || !(convertView is RelatedInfoRowView))
            {
                convertView = relatedInfoRow = new RelatedInfoRowView(parent.Context);
            }
            else
            {
                relatedInfoRow = convertView as RelatedInfoRowView;
            }
            relatedInfoRow.UpdateView(model);
            return convertView;
        }

        View CreateSubTitleCell(View convertView, ViewGroup parent, DetailsRowDescriptor model)
        {
            SubTitleRowView subTitleRow = null;
            if (convertView == null || !(convertView is SubTitleRowView))
            {
                convertView = subTitleRow = new SubTitleRowView(parent.Context);
            }
            else
            {
                subTitleRow = convertView as SubTitleRowView;
            }

            subTitleRow.UpdateView(model);
            return convertView;
        }

        View CreateAlertAttachmentCell(View convertView, ViewGroup parent, DetailsRowDescriptor model)
        {
            AlertAttachmentRowView alertAttachment = null;
            if (convertView == null || !(convertView is AlertAttachmentRowView))
            {
                convertView = alertAttachment = new AlertAttachmentRowView(parent.Context);
            }
            else
            {
                alertAttachment = (AlertAttachmentRowView)convertView;
            }
            // The attachment row receives the whole data source and the presenter. Tag is set to
            // the main media id only when AttachmentFromAlert exists; otherwise a recycled row
            // keeps its earlier Tag.
            alertAttachment.DataSource = DataSource;
            alertAttachment.MediaDelegate = MediaPresenter;
            if (((CellsViewModel.AlertAttachmentViewModel)model).AttachmentFromAlert != null)
            {
                alertAttachment.Tag = ((CellsViewModel.AlertAttachmentViewModel)model).AttachmentFromAlert.MainMediaId;
            }
            alertAttachment.UpdateView(model);
            return convertView;
        }

        View CreateMapCell(View convertView, ViewGroup parent, DetailsRowDescriptor model)
        {
            // A map descriptor with no map ever assigned to the adapter throws here.
            if (MapRow == null)
            {
                throw new System.Exception("no mapprovider was given to the adapater, but a map was requested");
            }

            MapRow.UpdateView(model);

            // OnResume is called on the shared map every time a map cell is bound.
            MapRow.Map.OnResume();
            return MapRow;
        }

        /// <summary>
        /// Yields null when no data source is set or the position is at or beyond the row count;
        /// callers treat null as an empty slot.
        /// </summary>
        DetailsRowDescriptor GetDescriptor(int position)
        {
            DetailsRowDescriptor model = null;
            if (DataSource == null)
            {
                return null;
            }

            if (position < DataSource.Rows.Count)
            {
                model = DataSource.Rows[position];
            }

            return model;
        }

        /// <summary>
        /// Every row reports id 0, so item ids cannot tell rows apart.
        /// </summary>
        public override long GetItemId(int position)
        {
            return 0;
        }

        public override int ViewTypeCount
        {
            get
            {
                // One view type per GeneralRowType name, so the list keeps a separate recycling
                // pool for each row kind. GetItemViewType returns (int)RowType, which must fall
                // between 0 and this count minus one.
                return System.Enum.GetNames(typeof(DetailsRowDescriptor.GeneralRowType)).Length;
            }
        }

        public override int Count
        {
            get
            {
                // Zero rows without a data source, so the list draws nothing until DataSource is
                // set.
                if (DataSource != null)
                {
                    return DataSource.Rows.Count;
                }

                return 0;
            }
        }

        public override int GetItemViewType(int position)
        {
            var model = GetDescriptor(position);
            if (model == null)
            {
                // Falls back to type 0 when the position has no descriptor.
                return 0;
            }

            return (int)model.RowType;
        }      
    }
}
