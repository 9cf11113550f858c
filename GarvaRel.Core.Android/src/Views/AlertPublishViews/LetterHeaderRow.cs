/*
 * A list header row that inflates its layout into itself and shows the name of a Header entry.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Views.AlertPublishViews
{
    public class LetterHeaderRow : LinearLayout
    {
        private TextView LetterHeader;

        public LetterHeaderRow(Context context) : base(context)
        {
            Initialize();
        }

        public LetterHeaderRow(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public LetterHeaderRow(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            LayoutInflater.From(Context).Inflate(Resource.Layout.list_header_row, this);
            LetterHeader = FindViewById<TextView>(Resource.Id.textSeparator);
        }

        public void UpdateView(BaseEntry entry)
        {
            // Any BaseEntry other than a Header becomes null here, and reading Name then throws.
            var headerEntry = entry as Header;
            LetterHeader.Text = headerEntry.Name;
        }
    }
}
