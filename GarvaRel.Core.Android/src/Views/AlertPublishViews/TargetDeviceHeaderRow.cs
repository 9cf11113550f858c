/*
 * A section header row for the target-device list. It inflates its layout, shows the header
 * entry's name, and shows a separator line above every header except the one at the top of the
 * list.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarvaRel.Shared.ViewModel.PublishAlert;

namespace GarvaRel.Core.Android.Source.Views.AlertPublishViews
{
	public class TargetDeviceHeaderRow : LinearLayout
	{

		private TextView LetterHeader;
		private global::Android.Views.View Saparator;

		public TargetDeviceHeaderRow(Context context) : base(context)
		{
            Initialize();
        }

		public TargetDeviceHeaderRow(Context context, IAttributeSet attrs) : base(context, attrs)
		{
            Initialize();
        }

		public TargetDeviceHeaderRow(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
            Initialize();
        }

		private void Initialize()
		{
            LayoutInflater.From(Context).Inflate(Resource.Layout.list_device_header, this);
            Saparator = FindViewById<global::Android.Views.View>(Resource.Id.separator);
            LetterHeader = FindViewById<TextView>(Resource.Id.headerText);
		}

        public void UpdateView(BaseEntry entry, int position)
		{
            var headerEntry = entry as Header;
            LetterHeader.Text = headerEntry.Name;
            // The first row is at the top of the list, so no separator is drawn above it.
            if (position == 0)
            {
                Saparator.Visibility = global::Android.Views.ViewStates.Gone;
            }
            else
            {
                Saparator.Visibility = global::Android.Views.ViewStates.Visible;
            }
        }
	}
}
