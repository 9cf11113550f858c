/*
 * Shows AOUser display names in a RecyclerView. A tap opens ViewUserStatusActivity with the event
 * values given to the constructor and the tapped user's login id, after cancelRequest has run;
 * errors go to the ErrorHandler. It is also an ISectionIndexer. After Mitems is filled and sorted,
 * BuildSectionIndexer must run so the section headers and their start positions match the list.
 * Until then the section arrays are empty.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model.AO;

namespace GarvaRel.Core.Android.Source.Screens.AO
{
    /// <summary>
    /// The users of an accountability event, sorted by name, with letter sections for the slide
    /// selector; a tap opens that user's status.
    /// </summary>
    public class UsersListAdapter : RecyclerView.Adapter, ISectionIndexer
    {
        private readonly Activity context;
        private readonly string paEventOrgCode;
        private readonly string paEventId;
        private readonly string paEventIwsId;
        private readonly int paEventOrgId;
        private readonly bool isEventEnded;
        private readonly Action cancelRequest;
        private readonly ErrorHandler errorHandler;
        /// <summary>
        /// sections and sectionObject hold the same headers in the same order, and alphaIndex maps
        /// each header to its first row.
        /// </summary>
        private string[] sections = new string[0];
        private Java.Lang.Object[] sectionObject = new Java.Lang.Object[0];
        private Dictionary<string, int> alphaIndex = new Dictionary<string, int>();

        /// <summary>
        /// Callers replace this list. ItemCount treats null as empty, but binding and section
        /// building index into it directly.
        /// </summary>
        public List<AOUser> Mitems { get; set; } = new List<AOUser>();

        public UsersListAdapter(Activity context, string paEventOrgCode, string paEventId, string paEventIwsId, int paEventOrgId,
            bool isEventEnded, Action cancelRequest, ErrorHandler errorHandler)
        {
            this.context = context;
            this.paEventOrgCode = paEventOrgCode;
            this.paEventId = paEventId;
            this.paEventIwsId = paEventIwsId;
            this.paEventOrgId = paEventOrgId;
            this.isEventEnded = isEventEnded;
            this.cancelRequest = cancelRequest;
            this.errorHandler = errorHandler;
        }

        public override int ItemCount => Mitems == null ? 0 : Mitems.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.alert_summary_user_list_item, parent, false);
            var holder = new ViewHolder(view) { TxtUsername = view.FindViewById<AHTextView>(Resource.Id.userName) };
            // The position is read at tap time because holders are reused for other rows. It is -1
            // while the holder has no position, which OpenUserStatus drops.
            view.Click += (s, e) => OpenUserStatus(holder.AdapterPosition);
            return holder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ((ViewHolder)holder).TxtUsername.Text = Mitems[position].UserProperties.DisplayName;
        }

        private void OpenUserStatus(int position)
        {
            // Drops the -1 "no position" value and taps on rows past the end of a list that has
            // since shrunk.
            if (position < 0 || position >= ItemCount)
                return;
            try
            {
                // The list's own paging request stops while another screen is in front.
                cancelRequest?.Invoke();
                var intent = new Intent(context, typeof(ViewUserStatusActivity));
                intent.PutExtra("PaEventOrgCode", paEventOrgCode);
                intent.PutExtra("PaEventId", paEventId);
                intent.PutExtra("PaEventOrgIwsId", paEventIwsId);
                intent.PutExtra("PaEventOrgId", paEventOrgId);
                intent.PutExtra("PaEventEnded", isEventEnded);
                intent.PutExtra("PaUserLoginId", Mitems[position].LoginId);
                context.StartActivity(intent);
            }
            catch (Exception e)
            {
                errorHandler?.Handle(e);
            }
        }

        /// <summary>
        /// Maps each first letter (digits as "0-9", others as "#") to the first user under it;
        /// the list must already be sorted by name.
        /// </summary>
        public void BuildSectionIndexer()
        {
            alphaIndex = new Dictionary<string, int>();
            for (int i = 0; i < ItemCount; i++)
            {
                string name = Mitems[i].UserProperties.DisplayName;
                // The first character is uppercased with the invariant culture, and null or empty
                // names go under "#". For example, "anna", "7up" and "_x" give "A", "0-9" and "#".
                string header = string.IsNullOrEmpty(name) ? "#" : char.ToUpperInvariant(name[0]).ToString();
                if (char.IsDigit(header[0]))
                    header = "0-9";
                else if (!char.IsLetter(header[0]))
                    header = "#";
                // Only the first row of each header is kept. For the sorted names Ann, Anna and
                // Bob this gives A→0 and B→2.
                if (!alphaIndex.ContainsKey(header))
                    alphaIndex.Add(header, i);
            }
            sections = new string[alphaIndex.Count];
            // Sections take the dictionary's key order. GetSectionForPosition expects their start
            // positions to rise with the section index.
            alphaIndex.Keys.CopyTo(sections, 0);
            sectionObject = new Java.Lang.Object[sections.Length];
            for (int i = 0; i < sections.Length; i++)
                sectionObject[i] = new Java.Lang.String(sections[i]);
        }

        public int GetPositionForSection(int sectionIndex)
        {
            // A section index outside sections throws.
            return alphaIndex[sections[sectionIndex]];
        }

        public int GetSectionForPosition(int position)
        {
            // Returns the last section that starts at or before the position. With A→0, B→2, C→5,
            // position 3 gives section 1: checking C (5 > 3) stops the loop. With no sections the
            // result is 0.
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

        private class ViewHolder : RecyclerView.ViewHolder
        {
            public ViewHolder(View view) : base(view)
            {
            }

            public TextView TxtUsername { get; set; }
        }
    }
}
