/*
 * Backs the distribution-list ListView with a flat list of header and list entries, plus a letter
 * index for fast scrolling. Setting DataSource stores the list, rebuilds the index when the list
 * is non-empty, and redraws. GetView then picks a header or list-entry row view by each entry's
 * RowType. BuildSectionIndexer maps each first character to the first position where it appears,
 * and the ISectionIndexer members answer scroll-bar queries from that map. SetSelected passes a
 * tapped row to the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Core.Android.Source.Views.AlertPublishViews;
using Android.Content;
using Android.Views;
using Android.Widget;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Screens.PublishAlert.Fragments
{
    public class DistributionListAdapter : ArrayAdapter, ISectionIndexer
    {
        public List<BaseEntry> DataSource {
             get { return distributionDataSource; }
             
             set{
                distributionDataSource=value;
                // On a null or empty list, the sections from the previous build are kept.
                if (distributionDataSource != null && distributionDataSource.Count > 0)
                    BuildSectionIndexer();
                NotifyDataSetChanged();
            }
        }
        /// <summary>
        /// Public backing field of DataSource; assigning it directly skips both the index rebuild
        /// and the redraw.
        /// </summary>
        public List<BaseEntry> distributionDataSource = new List<BaseEntry>();
        DistributionListViewModel viewModel;
        /// <summary>
        /// Section labels. sectionObject holds the same labels as Java strings for GetSections, and
        /// alphaIndex maps each label to the first position that falls under it.
        /// </summary>
        private string[] sections;
        private Java.Lang.Object[] sectionObject;
        Dictionary<string, int> alphaIndex;


        public DistributionListAdapter(Context context, int resource, DistributionListViewModel viewmodel) : base(context, resource)
        {
            viewModel=viewmodel;
        }

        public void SetSelected(int position)
        {
            // Hands the entry at that position to the view model; the position must be below
            // Count, or the list indexer throws.
            viewModel.Select(DataSource[position]);
        }

        private View CreateDistributorRow(View convertView, ViewGroup parent,BaseEntry entry)
        {
            // A recycled view of the other row type fails the as cast, so a new row is built
            // instead.
            var groupRow = convertView as DistributionListRowView;
            if (groupRow == null)
            {
                convertView = groupRow = new DistributionListRowView(parent.Context, viewModel);
            }
            groupRow.UpdateView((ListEntry)entry);
            return convertView;
        }

        private View CreateHeaderRow(View convertView, ViewGroup parent, BaseEntry entry)
        {
            LetterHeaderRow letterHeaderRow = null;
            if ((convertView == null) || !(convertView is LetterHeaderRow))
            {
                convertView = letterHeaderRow = new LetterHeaderRow(parent.Context);
            }
            else
            {
                letterHeaderRow = (LetterHeaderRow)convertView;
            }
            letterHeaderRow.UpdateView(entry);
            return convertView;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var entry = GetDescriptor(position);

            if (entry == null)
                return null;

            switch (entry.RowType)
            {
                case DistributionListRowType.ListEntry:
                    convertView = CreateDistributorRow(convertView, parent, entry);
                    break;
                case DistributionListRowType.Header:
                    convertView = CreateHeaderRow(convertView, parent, entry);
                    break;

            }

            return convertView;
        }

        private BaseEntry GetRowModel(int position)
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
            // Android expects values from 0 to ViewTypeCount-1, so the row-type enum values must
            // run from 0 without gaps.
            return (int)desc.RowType;
        }

        public override int ViewTypeCount
        {
            get { return Enum.GetNames(typeof(DistributionListRowType)).Length; }
        }

        public void BuildSectionIndexer()
        {
            alphaIndex = new Dictionary<string, int>();

            // Every entry, headers included, is keyed by its upper-cased first character.
            for (int i = 0; i < distributionDataSource.Count; i++)
            {

                string name = distributionDataSource[i].Name[0].ToString().ToUpper();

                // Digits share one "0-9" section, and anything that is neither a letter a-z nor a
                // digit goes to "#"; letters keep their own letter.
                if (System.Text.RegularExpressions.Regex.IsMatch(name.ToLower(), "[0-9]", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    name = "0-9";
                }
                else if (!System.Text.RegularExpressions.Regex.IsMatch(name.ToLower(), "[a-z0-9]", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    name = "#";
                }
                // Only the first position per label is stored. For the names apple, Avocado, 7up,
                // @home and bee, this gives A→0, 0-9→2, #→3 and B→4.
                if (!alphaIndex.ContainsKey(name))
                {
                    alphaIndex.Add(name, i);
                }
            }

            sections = alphaIndex.Keys.ToArray();
            sectionObject = new Java.Lang.Object[sections.Length];
            for (int i = 0; i < sections.Count(); i++)
            {
                sectionObject[i] = new Java.Lang.String(sections[i]);
            }

        }

        #region ISectionIndexer implementation

        public int GetPositionForSection(int sectionIndex)
        {
            return alphaIndex[sections[sectionIndex]];
        }

        /// <summary>
        /// Returns the last section whose first position is at or before the given position, or 0
        /// when there is none. With the starts 0, 2, 3 and 4 above, position 3 gives section 2. The
        /// early break needs the sections in ascending start order.
        /// </summary>
        public int GetSectionForPosition(int position)
        {
            int prevSection = 0;
            for (int i = 0; i < sections.Length; i++)
            {
                if (GetPositionForSection(i) > position)
                {
                    break;
                }
                prevSection = i;
            }
            return prevSection;
        }

        public Java.Lang.Object[] GetSections()
        {
            return sectionObject;
        }


        #endregion
    }
}
