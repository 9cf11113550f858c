/*
 * Builds the row of map control buttons (tracking, satellite and refresh) from the map_button_view
 * layout and passes each press to the ButtonsAction callback. The tracking button steps through
 * three modes, swaps its icon and reports the new mode. The satellite button flips its selected
 * state and reports it as the map type. Refresh puts tracking back to None before asking for a
 * refresh. ButtonsAction is used without a null check in every press handler, so it must be set
 * before the first click.
 */
using GarvaRel.Shared.Screens;

using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Util;

using GarvaRel.Core.Android.Source.Screens;
using System;

namespace GarvaRel.Core.Android.Source.Views
{
	public class MapButtonsView: LinearLayout, IView
	{
		/// <summary>
		/// Tracking mode shown by the tracking button's icon; starts as None, the default enum
		/// value.
		/// </summary>
		private TrackType CurrentTrackingMode;

		/// <summary>
		/// Satellite toggle state; the button's Selected flag is kept equal to it.
		/// </summary>
		private bool CurrentSateliteButtonMode;

		private ImageView trackingButton;

		private ImageView sateliteButton;

		private ImageView refreshButton;

		public IMapButtonAction ButtonsAction
		{
			get;
			set;
		}

		public TrackType TrackingType
		{
			get
			{
				return this.CurrentTrackingMode;
			}
		}

		/// <summary>
		/// Changes the mode and icon only, without calling OnTracking, so the listener is not told
		/// of this change.
		/// </summary>
		public void ResetTrackingMode()
		{
			this.CurrentTrackingMode = TrackType.None;
			this.trackingButton.SetBackgroundResource (Resource.Drawable.map_btn_center_off);
		}

		public MapButtonsView (Context context, IAttributeSet attrs): base(context, attrs)
		{
			Initialize();
		}

		public MapButtonsView (Context context): base(context)
		{
			Initialize();
		}

		private void Initialize ()
		{
			LayoutInflater.From (base.Context).Inflate (Resource.Layout.map_button_view, this);
			sateliteButton = FindViewById<ImageView> (Resource.Id.satelliteButton);
			refreshButton = FindViewById<ImageView> (Resource.Id.refreshButton);
			trackingButton = FindViewById<ImageView> (Resource.Id.trackMeButton);
			// The tracking and satellite buttons use a zero TimeSpan, while refresh uses one
			// second, so rapid refresh taps are throttled.
			trackingButton.SetOnClickListener(new ThrottlingOnClickListener(
				TrackingModeChanged, default(TimeSpan)));
			refreshButton.SetOnClickListener(new ThrottlingOnClickListener(
				RefreshButtonPress, TimeSpan.FromSeconds(1)));
			sateliteButton.SetOnClickListener(new ThrottlingOnClickListener(
				SateliteButtonPress, default(TimeSpan)));
			SetAccessibility();
		}

		private void RefreshButtonPress()
		{
			// Tracking is reset before the refresh request, so a refresh always leaves the map out
			// of follow mode.
			this.ResetTrackingMode();
			this.ButtonsAction.OnRefreshButtonPress();
		}

		public void SateliteButtonPress() 
		{
			CurrentSateliteButtonMode = !CurrentSateliteButtonMode;
			sateliteButton.Selected = CurrentSateliteButtonMode;
			ButtonsAction.OnMapTypeChange (sateliteButton.Selected);
		}

		private void TrackingModeChanged() 
		{

			// Each press moves one step in the cycle None, Follow, FollowWithHeading, None; for
			// example, two presses from None give FollowWithHeading.
			switch (this.CurrentTrackingMode) 
			{
				case TrackType.None:
					this.CurrentTrackingMode = TrackType.Follow;
					this.trackingButton.SetBackgroundResource (Resource.Drawable.map_btn_center_on);
					break;
				case TrackType.Follow:
					this.CurrentTrackingMode = TrackType.FollowWithHeading;
					this.trackingButton.SetBackgroundResource (Resource.Drawable.map_btn_direction);
					break;
				case TrackType.FollowWithHeading:
					this.CurrentTrackingMode = TrackType.None;
					this.trackingButton.SetBackgroundResource (Resource.Drawable.map_btn_center_off);
					break;
			}
			this.ButtonsAction.OnTracking(this.CurrentTrackingMode);
		}

		private void SetAccessibility()
		{
			sateliteButton.ContentDescription = Res.accessibility.map_type_button;
			refreshButton.ContentDescription = Res.accessibility.map_refresh_button;
			trackingButton.ContentDescription = Res.accessibility.map_tracking_button;
		}

		#region IView implementation

		/// <summary>
		/// Delegates to UiScheduler rather than an activity, since a view has no RunOnUiThread of
		/// its own.
		/// </summary>
		public void RunOnUiThread (Action action)
		{
			UiScheduler.Run(action);
		}

		public object ContextObject{
			get{return Context;}
		}

		#endregion
		
	}
}
