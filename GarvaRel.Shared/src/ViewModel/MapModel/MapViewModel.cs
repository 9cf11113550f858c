using System;
using System.Threading.Tasks;
using Shared.ViewModel.MapModel;

namespace GarvaRel.Shared.ViewModel.MapModel
{
    /// <summary>
    /// What a full-screen map shows besides the map itself. The plain map shows the user's place
    /// only; the alert and report maps add their own objects.
    /// </summary>
    public class MapViewModel : ViewModel
    {
        protected readonly IDrawer Drawer;

        public MapViewModel()
        {
        }

        public MapViewModel(IDrawer drawer)
        {
            Drawer = drawer;
        }

        /// <summary>
        /// Opens the device's location settings.
        /// </summary>
        public Action OpenLocationSettings
        {
            get => OpenLocationSettingsCallback;
            set => OpenLocationSettingsCallback = value;
        }

        public virtual void Init()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual bool ShowButtons() => true;

        public virtual bool ShowPressAndHoldText() => false;

        public virtual bool ShowNoObjectMessage() => false;

        public Task ShowSettingsDialog() => ShowLocationServicesDisabledDialogAsync();

        /// <summary>
        /// Draws the map's objects again, then fits the camera to them.
        /// </summary>
        public virtual void RefreshGeojsonObjectsAsync(Action setZoomToFitAll)
        {
            Drawer?.ClearObjects();
            DrawObjects();
            setZoomToFitAll?.Invoke();
        }

        protected virtual void DrawObjects()
        {
        }
    }

    /// <summary>
    /// The map of a report being composed: where it is sent from, which the user can move.
    /// </summary>
    public class ComposeReportMapViewModel : MapViewModel
    {
        public ComposeReportMapViewModel(AHLatLng mapCenter, AHLatLng userLocation)
        {
            MapCenter = mapCenter ?? userLocation;
            UserLocation = userLocation;
        }

        public string Title => Res.strings.location;

        public AHLatLng MapCenter { get; }

        public AHLatLng UserLocation { get; set; }

        public override bool ShowPressAndHoldText() => true;
    }

    /// <summary>
    /// The map of an alert: its areas, lines and points, with the camera fitted to them.
    /// </summary>
    public class AlertMapViewModel : MapViewModel
    {
        private readonly AlertDrawer alertDrawer;
        private bool drewAnything;

        public AlertMapViewModel(IDrawer drawer, AlertDrawer alertDrawer) : base(drawer)
        {
            this.alertDrawer = alertDrawer;
        }

        public Action OnFinishedDrawing { get; set; }

        public AHLatLng MinPoint => alertDrawer.MinPoint;

        public AHLatLng MaxPoint => alertDrawer.MaxPoint;

        public override void Init()
        {
            DrawObjects();
        }

        public override bool ShowNoObjectMessage() => !drewAnything;

        protected override void DrawObjects()
        {
            drewAnything = alertDrawer.Draw();
            if (drewAnything)
            {
                OnFinishedDrawing?.Invoke();
            }
        }
    }
}
