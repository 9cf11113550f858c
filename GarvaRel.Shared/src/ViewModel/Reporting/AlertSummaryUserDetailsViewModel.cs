/*
 * Builds the detail view for one responding user from a JSON string. The constructor deserializes
 * a RespondedUser and fills responsedUserDetails, a flat list mixing section headers and rows in
 * display order: an untitled section with the name and login row, then a phone section, then an
 * online-address section. Platform views read the list back through three getters that pick out
 * call rows, email rows or section headers.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model.Reporting;
using GarvaRel.Shared.Utils;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GarvaRel.Shared.ViewModel.Reporting
{
    public class AlertSummaryUserDetailsViewModel : ViewModel
    {
        private RespondedUser respondedUser;
        /// <summary>
        /// Each section header is followed by its rows, and the getters keep that order within each
        /// kind of entry.
        /// </summary>
        public List<ResponsedUserDetails> responsedUserDetails = new List<ResponsedUserDetails>();
        public AlertSummaryUserDetailsViewModel(string respondedUserDetails)
        {
            respondedUser = JsonConvert.DeserializeObject<RespondedUser>(respondedUserDetails);
            PrepareItemSource();
        }

        public string ActionBarTitle
        {
            get { return respondedUser.DisplayName; }
        }
        private void PrepareItemSource()
        {
            CreateSection("", false);
            RowItem rowItem = new RowItem();
            rowItem.Title = respondedUser.DisplayName;
            rowItem.Value = respondedUser.LOGIN_ID;
            // The name row is a single, restyled row with DisplayName as title and LOGIN_ID as
            // value.
            CreateRow(rowItem, isSingle: true, isTop: false, isBottom: false, changeStyle: true);
            // Sections appear only for non-empty groups, so a user with no phones gets no phone
            // header.
            if (respondedUser?.PhoneGroup?.Count > 0)
            {
                CreateSection(Res.strings.numbers, true);
                List<RowItem> rowItems = new List<RowItem>();
                // Each group entry is a pair: Item1 becomes the row title and Item2 its value; the
                // CALL or EMAIL type lets the view offer the matching action.
                foreach (string key in respondedUser.PhoneGroup.Keys)
                {
                    rowItem = new RowItem();
                    rowItem.Title = respondedUser.PhoneGroup[key].Item1;
                    rowItem.Value = respondedUser.PhoneGroup[key].Item2;
                    rowItem.Type = ViewType.CALL;
                    rowItems.Add(rowItem);
                }
                CreateAllRow(rowItems);
            }
            if (respondedUser?.EmailGroup?.Count > 0)
            {
                CreateSection(Res.strings.onlineAddresses, true);
                List<RowItem> rowItems = new List<RowItem>();
                foreach (string key in respondedUser.EmailGroup.Keys)
                {
                    rowItem = new RowItem();
                    rowItem.Title = respondedUser.EmailGroup[key].Item1;
                    rowItem.Value = respondedUser.EmailGroup[key].Item2;
                    rowItem.Type = ViewType.EMAIL;
                    rowItems.Add(rowItem);
                }
                CreateAllRow(rowItems);
            }
        }
        /// <summary>
        /// Sets position flags so the view can draw grouped rows: one item is single, two are top
        /// and bottom, and longer lists mark the first top, the last bottom and the rest neither.
        /// Four phones give top, middle, middle, bottom. An empty list adds nothing.
        /// </summary>
        private void CreateAllRow(List<RowItem> list)
        {
            if (list.Count == 1)
            {
                CreateRow(list[0], isSingle: true, isTop: false, isBottom: false, changeStyle: false);
            }
            else if (list.Count == 2)
            {
                CreateRow(list[0], isSingle: false, isTop: true, isBottom: false, changeStyle: false);
                CreateRow(list[1], isSingle: false, isTop: false, isBottom: true, changeStyle: false);
            }
            else
            {
                foreach (var item in list)
                {
                    // IndexOf finds items by reference, as RowItem does not override equality;
                    // every item here is a new object, so each gets its own position.
                    if (list.IndexOf(item) == 0)
                        CreateRow(item, isSingle: false, isTop: true, isBottom: false, changeStyle: false);
                    else if (list.IndexOf(item) == (list.Count - 1))
                        CreateRow(item, isSingle: false, isTop: false, isBottom: true, changeStyle: false);
                    else
                        CreateRow(item, isSingle: false, isTop: false, isBottom: false, changeStyle: false);
                }
            }
        }
        /// <summary>
        /// Headers go into the same list as rows, which is what keeps headers and rows in their
        /// relative order.
        /// </summary>
        private void CreateSection(string sectionTitle = "", bool IsRequired = false)
        {
            SectionItem sectionItem = new SectionItem();
            sectionItem.IsRequired = IsRequired;
            sectionItem.Section = sectionTitle;
            ResponsedUserDetails.CreateSection(sectionItem);
            responsedUserDetails.Add(ResponsedUserDetails.CreateSection(sectionItem));
        }
        /// <summary>
        /// Overwrites all four layout flags on the given item before wrapping it as a row entry.
        /// </summary>
        private void CreateRow(RowItem rowItem, bool isSingle = false, bool isTop = false, bool isBottom = false, bool changeStyle = false)
        {
            rowItem.IsTop = isTop;
            rowItem.IsBottom = isBottom;
            rowItem.IsSingle = isSingle;
            rowItem.ChangeStyle = changeStyle;
            responsedUserDetails.Add(ResponsedUserDetails.CreateRow(rowItem));
        }
        /// <summary>
        /// Returns only rows typed CALL, in list order; section entries are skipped.
        /// </summary>
        public List<RowItem> GetCallDataFromItemSource()
        {
            List<RowItem> rowItems = new List<RowItem>();
            foreach (ResponsedUserDetails rowDetails in responsedUserDetails)
            {
                if (rowDetails.IsRow())
                {
                    RowItem rowItem = rowDetails.GetRow();
                    if (rowItem.Type == ViewType.CALL)
                    {
                        rowItems.Add(rowItem);
                    }
                }
            }
            return rowItems;
        }
        /// <summary>
        /// Same scan as GetCallDataFromItemSource, keeping rows typed EMAIL.
        /// </summary>
        public List<RowItem> GetEmailDataFromItemSource()
        {
            List<RowItem> rowItems = new List<RowItem>();
            foreach (ResponsedUserDetails rowDetails in responsedUserDetails)
            {
                if (rowDetails.IsRow())
                {
                    RowItem rowItem = rowDetails.GetRow();
                    if (rowItem.Type == ViewType.EMAIL)
                    {
                        rowItems.Add(rowItem);
                    }
                }
            }
            return rowItems;
        }
        /// <summary>
        /// Keeps non-row entries that hold a section; an entry whose section is null is skipped.
        /// </summary>
        public List<SectionItem> GetSectionHeadersFromItemSource()
        {
            List<SectionItem> sectionItems = new List<SectionItem>();
            foreach (ResponsedUserDetails rowDetails in responsedUserDetails)
            {
                if (!rowDetails.IsRow())
                {
                    SectionItem sectionItem = rowDetails.GetSection();
                    if (sectionItem != null)
                    {
                        sectionItems.Add(sectionItem);
                    }
                }
            }
            return sectionItems;
        }
    }
}
