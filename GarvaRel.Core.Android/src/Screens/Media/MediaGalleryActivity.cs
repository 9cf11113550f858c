/*
 * Shows a swipeable gallery of one report's media. The items come either from a stored event,
 * looked up by event id and type, or from string lists passed in the intent. ManageOnCreate builds
 * a MediaGalleryPagerAdapter from whichever source is present, opens at the requested position,
 * and keeps the toolbar title as "position of count". On each page change it passes the old and
 * new positions to the adapter's media-state, Back-state and error methods. Back is switched by
 * Handler messages on the main looper, and a directory-picker result is stored in OnActivityResult
 * and handed to the adapter on the next OnResume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.ViewPager.Widget;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using View = Android.Views.View;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using GarvaRel.Core.Android.Source.Interface;

namespace GarvaRel.Core.Android.Source.Screens.Media
{
	public delegate void MobilizationButtonStatus(bool isEnable);

	[Activity(Label = "MediaGalleryActivity", ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize)]
	public class MediaGalleryActivity : BaseActivity, ViewPager.IOnPageChangeListener, Handler.ICallback
	{
		/// <summary>
		/// Intent extra keys read in ManageOnCreate; the media, thumbnail, type and name entries
		/// are read as string array lists.
		/// </summary>
		public const string ExtraEventOrganizationIdKey = "ExtraEventOrganizationId";
		public const string ExtraPositionKey = "ExtraPosition";
		public const string ExtraEventIdKey = "ExtraEventId";
		public const string ExtraEventTypeKey = "ExtraEventType";
		public const string ExtraMediaListKey = "ExtraMediaList";
		public const string ExtraMediaThumbnailListKey = "ExtraMediaThumbnailList";
		public const string ExtraMediaTypeListKey = "ExtraMediaTypeList";
		public const string ExtraMediaNameListKey = "ExtraMediaNameList";
		public const string ExtraAlertAttachmentKey = "ExtraAlertAttachmentKey";
		public const string ExtraAlertRemoteIdKey = "ExtraAlertRemoteIdKey";

		ViewPager viewPager;
		/// <summary>
		/// Set only when the gallery opens from a stored event; UpdateActionBar takes its count
		/// from here when non-null and from ssaList otherwise.
		/// </summary>
		List<ReportMediaInfo> mediaList;
		IList<string> ssaList;
		IList<string> ssaThumbnailList;
		IList<string> ssaTypeList;
		IList<string> ssaNameList;

		MediaGalleryPagerAdapter pagerAdapter;
		/// <summary>
		/// Index of the page on screen; OnPageSelected reads the old value before overwriting it.
		/// </summary>
		int currentPosition;
		Toolbar toolbar;
		Handler attachmentHandler;
		AHTextView networkWarning;
		/// <summary>
		/// Back and Up are allowed until a Handler message with What other than 1 arrives.
		/// </summary>
		bool isButtonEnable = true;

		private string ResultUri { get; set; }
		private bool fromDirectorySelection = false;
		/// <summary>
		/// Only activity results with this request code set fromDirectorySelection.
		/// </summary>
		private const int DIRECTORY_SELECTION_REQUEST_CODE = 112;

		protected override void ManageOnCreate(Bundle bundle)
		{
			SetContentView (Resource.Layout.activity_media_gallery);

			viewPager = FindViewById<ViewPager> (Resource.Id.viewPager);
  
            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
			networkWarning = FindViewById<AHTextView> (Resource.Id.warning);
            SetUpActionBar (toolbar, "");
			
			attachmentHandler = new Handler (Looper.MainLooper, this);

			currentPosition = Intent.GetIntExtra (ExtraPositionKey, 0);
			// -1 means no event, which selects the intent-list branch below.
			var eventId = Intent.GetIntExtra (ExtraEventIdKey, -1);
			var eventType = (EventType)Intent.GetIntExtra (ExtraEventTypeKey, (int)EventType.Alert);

			if (eventId != -1)
			{
				// SingleOrDefault allows at most one event with this id and type, and the cast
				// expects the match to be an EventWithReport.
				var eventObject = OrganizationConnection.Instance.Events.All.SingleOrDefault (e => e.Id == eventId && e.Type == eventType);
				// Text entries are dropped, so page positions and the title count cover only
				// non-text media.
				mediaList = ((EventWithReport)eventObject).Report.Media.FindAll(m => m.Type != MediaType.Text);
				pagerAdapter = new MediaGalleryPagerAdapter (this, mediaList);
			}
			else
			{
				ssaList = Intent.GetStringArrayListExtra(ExtraMediaListKey);
				// Without a type list only the plain media list is passed; with it, thumbnails,
				// types and names go to the adapter too.
				if (Intent.HasExtra (ExtraMediaTypeListKey))
				{
					ssaThumbnailList = Intent.GetStringArrayListExtra(ExtraMediaThumbnailListKey);
					ssaTypeList = Intent.GetStringArrayListExtra(ExtraMediaTypeListKey);
					ssaNameList = Intent.GetStringArrayListExtra(ExtraMediaNameListKey);
					if (Intent.HasExtra (ExtraAlertAttachmentKey))
					{
						var isFromAlertAttachment = Intent.GetBooleanExtra (ExtraAlertAttachmentKey, false);
						var remoteId = Intent.GetStringExtra (ExtraAlertRemoteIdKey);
						var alertEventOrganizationId = Intent.GetIntExtra (ExtraEventOrganizationIdKey, -1);
						pagerAdapter = new MediaGalleryPagerAdapter (this, alertEventOrganizationId, remoteId, ssaList, ssaThumbnailList, ssaTypeList, ssaNameList, isFromAlertAttachment);
						// Only the alert-attachment adapter gets the handler, so only those pages
						// can switch Back on and off.
						pagerAdapter.AttachmentHandler = attachmentHandler;
					} else {
						pagerAdapter = new MediaGalleryPagerAdapter (this, ssaList, ssaThumbnailList, ssaTypeList, ssaNameList);
					}
				} else {
					pagerAdapter = new MediaGalleryPagerAdapter (this, ssaList);
				}
			}
            
			viewPager.Adapter = pagerAdapter;
			viewPager.AddOnPageChangeListener (this);
			// CurrentItem is set after Adapter because the pager cannot select an item before it
			// has an adapter.
			viewPager.CurrentItem = currentPosition;
			pagerAdapter.UserSelectedViewPosition = currentPosition;

			UpdateActionBar ();
        }

		protected override void ManageOnDestroy ()
		{
			pagerAdapter?.Dispose ();
		}

		// ViewPager.IOnPageChangeListener implementation
		public void OnPageScrollStateChanged (int state)
		{
		}

		public void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels)
		{
		}

		/// <summary>
		/// HandleMediaState gets the page being left: swiping from 2 to 3 passes 2 to it, then 3 to
		/// the Back-state and error handlers.
		/// </summary>
		public void OnPageSelected (int position)
		{
			HandleMediaState (currentPosition);
			currentPosition = position;
			HandleBackButtonState (currentPosition);
			UpdateActionBar ();
			HandleMediaPlayerErrorMessage ();			
		}

		private void HandleMediaState(int currentPosition)
		{
			pagerAdapter.HandleMediaState(currentPosition);		}
        
		private void HandleBackButtonState(int currentPosition)
		{
			pagerAdapter.HandleBackButtonState (currentPosition);        
		}

		private void HandleMediaPlayerErrorMessage()
		{
			pagerAdapter.HandleMediaPlayerErrorMessage(currentPosition);
		}

		/// <summary>
		/// The title view is looked up once and cached. Position 0 of 5 items is formatted with 1
		/// and 5, since the display is one-based.
		/// </summary>
		private void UpdateActionBar ()
		{
			if (ToolBarTitleView == null)
			{
                ToolBarTitleView = toolbar.FindViewById<global::Android.Widget.TextView>(Resource.Id.titleText);
            }
            
			if (mediaList != null)
			{
				var count = mediaList.Count;
                ToolBarTitleView.Text =  string.Format(Res.strings.of_format, currentPosition + 1, count);
			}
			else
			{
				var count = ssaList.Count;
                ToolBarTitleView.Text = string.Format(Res.strings.of_format, currentPosition + 1, count);
            }
			
		}

		/// <summary>
		/// Up goes through OnBackPressed, so a disabled Back also blocks Up.
		/// </summary>
		public override bool OnSupportNavigateUp()
		{
			OnBackPressed();
			return base.OnSupportNavigateUp();
		}

		public override void OnBackPressed()
		{
			if (isButtonEnable)
				base.OnBackPressed();
		}

		protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
		{
			connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent resultData)
		{
			// The flag is set even when the picker is cancelled, so OnResume still calls the
			// adapter, with ResultUri left null.
			if (requestCode == DIRECTORY_SELECTION_REQUEST_CODE)
			{
				fromDirectorySelection = true;
				if (resultCode == Result.Ok && resultData != null)
				{
					ResultUri = resultData.Data.ToString();
				}
			}
		}

		/// <summary>
		/// OnResume runs after OnActivityResult, which lets this see the flag. The flag and URI are
		/// cleared only once the adapter's await finishes.
		/// </summary>
		protected async override void OnResume()
		{
			base.OnResume();
			if (fromDirectorySelection)
			{
				Console.WriteLine("ResultUri: " + ResultUri);
				await pagerAdapter.HandleDirectorySelectionAsync(currentPosition, ResultUri);
				ResultUri = null;
				fromDirectorySelection = false;
			}
		}

		protected override void ManageThemeChange()
		{
		}

		public void UpdateBackButtonState(bool isEnable)
		{
			isButtonEnable = isEnable;
			// Rebuilds the options menu so it reflects the new Back state.
			this.InvalidateOptionsMenu();
		}

		/// <summary>
		/// MediaGalleryImageView sends What as Convert.ToInt32 of a bool: 1 enables Back and 0
		/// disables it. Returning true marks the message handled.
		/// </summary>
		public bool HandleMessage(Message msg)
		{
			bool isenable = false;
			if (msg.What == 1)
			{
				isenable = true;
			}

			UpdateBackButtonState(isenable);
			return true;
		}
	}
}
