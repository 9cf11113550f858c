/*
 * Hosts a map in an event detail row and drops a marker at the event's location. The map is
 * supplied from outside through the Map property rather than inflated, and UpdateView does nothing
 * until it is set.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.ViewModel.CellsViewModel;

namespace GarvaRel.Core.Android.Source.Views.Rows
{
	public class MapRowView : LinearLayout
	{
        AHMapView map;
        public AHMapView Map
        {
            get
            {
                return this.map;
            }
            // Each assignment adds the given view as a child of this row as well as storing it.
            set
            {
                this.AddView(value);
                this.map = value;
            }
        }

        public MapRowView(Context context) : base(context)
        {
            Initialize();
        }

        public MapRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public MapRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        public void UpdateView(GarvaRel.Shared.ViewModel.DetailsRowDescriptor type)
        {
            var model = type as MapCellViewModel;

            if(this.Map != null)
            {
                // A missing location is passed on as null; otherwise its coordinates, altitude,
                // accuracy and timestamp are copied into a LocationPod.
                LocationPod loc = model.Location == null ? null : new LocationPod(model.Location.Latitude, model.Location.Longitude, model.Location.Altitude, model.Location.Accuracy, model.Location.TimeStamp);
                Map.AddMarkerOpenMapOnMarker(loc, false);
            }
        }
    }
}
