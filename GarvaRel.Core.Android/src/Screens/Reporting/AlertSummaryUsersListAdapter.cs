/*
 * RecyclerView adapter for the responded-users list that also serves an alphabetical section
 * index. SetItemSource swaps in the list to show. BuildSectionIndexer runs after that and before
 * the section methods, which read the alphaIndex, sections and sectionObject that it fills. Each
 * row shows a user's display name, and NavigateToNextActivity opens that user's details screen
 * with the user serialized to JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content;
using AndroidX.RecyclerView.Widget;
using Java.Lang;

using Android.Views;

using GarvaRel.Shared.ViewModel;
using Newtonsoft.Json;
using Fragment = AndroidX.Fragment.App.Fragment;
using GarvaRel.Shared.Model.Reporting;
using GarvaRel.Core.Android.Source.Views;

namespace GarvaRel.Core.Android.Source.Screens.Reporting
{
    public class AlertSummaryUsersListAdapter : RecyclerView.Adapter, ISectionIndexer
    {
        private View convertView;
        private List<RespondedUser> Users = new List<RespondedUser>();
        private Context context;
        ViewHolder viewHolder;
        string[] sections;
        Java.Lang.Object[] sectionObject;
        Dictionary<string, int> alphaIndex;
        public AlertSummaryUsersListAdapter(Context context)
        {
            this.context = context;
        }

        public void SetItemSource(List<RespondedUser> Users)
        {
            this.Users = Users;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ViewHolder vh = holder as ViewHolder;
            //Set the values here            
            vh.TxtUsername.Text = Users[position].DisplayName;
            if (!convertView.HasOnClickListeners)
            {
                convertView.Click += delegate
                {
                    NavigateToNextActivity(vh.AdapterPosition);
                };
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            convertView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.alert_summary_user_list_item, parent, false);
            AHTextView textView = convertView.FindViewById<AHTextView>(Resource.Id.userName);
            viewHolder = new ViewHolder(convertView) { TxtUsername = textView };
            return viewHolder;
        }

        public override int ItemCount
        {
            get
            {
                // A null list, for example after SetItemSource(null), counts as zero rows.
                if (Users == null)
                    return 0;
                else
                    return Users.Count;
            }
        }

        public void BuildSectionIndexer()
        {
            // Maps each section header to the first position that carries it. For example, with
            // Alice, adam, Bob, 7up and _x at positions 0 to 4, the result is A to 0, B to 2, 0-9
            // to 3 and # to 4.
            alphaIndex = new Dictionary<string, int>();

            for (int i = 0; i < Users.Count; i++)
            {
                // The header is the first character in upper case. Digits collapse to 0-9, and
                // anything that is not an ASCII letter or digit collapses to #.
                string header = Users[i].DisplayName[0].ToString().ToUpper();

                if (System.Text.RegularExpressions.Regex.IsMatch(header.ToLower(), "[0-9]", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    header = "0-9";
                }
                else if (!System.Text.RegularExpressions.Regex.IsMatch(header.ToLower(), "[a-z0-9]", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    header = "#";
                }

                if (!alphaIndex.ContainsKey(header))
                {
                    alphaIndex.Add(header, i);
                }
            }

            sections = new string[alphaIndex.Keys.Count];
            // sections and sectionObject share indices in the dictionary's key order, and that
            // index is what the section methods take.
            alphaIndex.Keys.CopyTo(sections, 0);

            sectionObject = new Java.Lang.Object[sections.Length];

            for (int i = 0; i < sections.Count<string>(); i++)
            {
                sectionObject[i] = new Java.Lang.String(sections[i]);
            }
        }

        public int GetPositionForSection(int sectionIndex)
        {
            return alphaIndex[sections[sectionIndex]];
        }

        public int GetSectionForPosition(int position)
        {
            // Scans the sections in order and returns the last one whose first position is at or
            // before the given position. With starts 0, 2, 3 and 4, position 2 gives section 1. A
            // position before every start falls back to 0.
            int prevSection = 0;

            for (int i = 0; i < sections.Length; i++)
            {
                if (GetPositionForSection(i) > position)
                    break;

                prevSection = i;
            }

            return prevSection;
        }

        public Java.Lang.Object[] GetSections()
        {
            return sectionObject;
        }

        private void NavigateToNextActivity(int position)
        {
            Intent intent = new Intent(context, typeof(AlertSummaryUserDetailsActivity));
            // The whole user goes to AlertSummaryUserDetailsActivity as a Json.NET string under
            // respondedUserDetails, the key that screen reads.
            string userDetails = JsonConvert.SerializeObject(Users[position]);
            intent.PutExtra("respondedUserDetails", userDetails);
            context.StartActivity(intent);
        }
    }

    /// <summary>
    /// Row holder that keeps the inflated row view and its user name text view.
    /// </summary>
    public class ViewHolder : RecyclerView.ViewHolder
    {
        public View convertView;

        public ViewHolder(View view) : base(view)
        {
            convertView = view;
        }

        public TextView TxtUsername { get; set; }        
    }
}
