/*
 * Binds a string-to-string dictionary to a list, one row per entry with the key and value on two
 * lines. Rows follow the dictionary's enumeration order, and only the last row hides its divider.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Views;

namespace GarvaRel.Core.Android.Source.Screens.AO
{
    /// <summary>
    /// The devices of one user (kind and address) in the user status grid. It reads the
    /// dictionary it was given, so entries added later show after NotifyDataSetChanged.
    /// </summary>
    public class UserDeviceAdapter : BaseAdapter
    {
        private readonly Context context;
        private readonly Dictionary<string, string> devices;

        public UserDeviceAdapter(Context context, Dictionary<string, string> devices)
        {
            this.context = context;
            this.devices = devices;
        }

        public override int Count => devices.Count;

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.list_cell_simple, parent, false);

            // ElementAt walks the dictionary on every call, so a position means the n-th entry in
            // enumeration order at the moment the row is drawn.
            var device = devices.ElementAt(position);
            convertView.FindViewById<AHTextView>(Resource.Id.nameText).Text = device.Key + "\n" + device.Value;
            // With 3 devices, rows 0 and 1 show the divider and row 2 does not. Invisible still
            // keeps its space, so row heights stay equal.
            convertView.FindViewById<View>(Resource.Id.divider).Visibility = position < Count - 1 ? ViewStates.Visible : ViewStates.Invisible;
            return convertView;
        }
    }
}
