/*
 * Shows one media thumbnail with a loading spinner, an optional remove ("x") overlay and a
 * film-strip overlay for videos. Populate loads the image file asynchronously and uses the id
 * field to tell whether a newer Populate call has taken over the view while it waited, so a late
 * result never replaces a newer thumbnail. The click events are wired once in InitializeClicks and
 * call through the two delegate properties, which Populate swaps: no-ops while loading, then the
 * caller's callbacks once the image is shown. Every visual change goes through RunOnUiThread on
 * the hosting Activity, because Populate resumes after awaits.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Screens.Media;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Core.Android.Source.Views.Rows
{
	public class MediaItemThumbnailView : RelativeLayout
	{
		ImageView xImage;
		ImageView filmstripImage;
		ImageView thumbnailImage;
		ProgressBar spinner;

		/// <summary>
		/// The thumbnail id most recently requested through Populate; each call compares against it
		/// after its awaits.
		/// </summary>
		string id;

		/// <summary>
		/// Read at click time by the handlers from InitializeClicks, so reassigning it changes what
		/// a tap does without rewiring the Click events.
		/// </summary>
		Action<MediaItemThumbnailView> onOpenThumbnailClick { get; set; }
		Action onXImageClick { get; set; }

		public MediaItemThumbnailView(Context context) : base(context)
		{
			Initialize();
		}

		public MediaItemThumbnailView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public MediaItemThumbnailView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		void Initialize()
		{
			LayoutInflater.From(Context).Inflate(Resource.Layout.thumbnail_image_view, this, true);
			xImage = FindViewById<ImageView>(Resource.Id.removeImage);
			filmstripImage = FindViewById<ImageView>(Resource.Id.filmImage);
			thumbnailImage = FindViewById<ImageView>(Resource.Id.imgThumbnail);
			spinner = FindViewById<ProgressBar>(Resource.Id.spinner);
			InitializeClicks();
		}

		void InitializeClicks()
		{
			// The lambdas look up the delegate properties when tapped, not when wired, so they
			// always call whatever Populate assigned last.
			xImage.Click += (sender, e) => onXImageClick();
			thumbnailImage.Click += (sender, e) => onOpenThumbnailClick(this);
		}

		public async void Populate(string thumbnailId, MediaType thumbnailMediaType, Func<Task<string>> getThumbnailFileNameAsync, Action<MediaItemThumbnailView> onClick, Action onClose = null)
		{
			Logger.Verbose($"MediaItemThumbnailView - Populate called. Current id={id}, new id={thumbnailId}");

			// The same id with a Drawable present means an earlier load already finished, so
			// nothing is reloaded; the same id with no Drawable (still loading or failed) loads
			// again.
			if (id == thumbnailId && thumbnailImage.Drawable != null)
			{
				return;
			}
			// Set before the first await so that a later call can overwrite it and this call can
			// notice that after resuming.
			id = thumbnailId;
			(Context as Activity).RunOnUiThread(() =>
			{
				xImage.Visibility = ViewStates.Invisible;
				filmstripImage.Visibility = ViewStates.Invisible;
			});

			// defaults
			onXImageClick = () => {};
			// Until the bitmap is shown, taps on the thumbnail or on the x do nothing; after a
			// failed load they stay that way.
			onOpenThumbnailClick = v => {};
			
			StartSpinner();

			try
			{ 
				var path = await getThumbnailFileNameAsync();
				var bitmap = await DiContainer.Default.Resolve<IFileSystemAndroidHelper>().LoadBitmapAsync(path);
				// If Populate was called again with another id while this call awaited, for
				// example because the row was rebound, this bitmap is dropped.
				if (id != thumbnailId)
				{
					return;
				}

				(Context as Activity).RunOnUiThread(() => thumbnailImage.SetImageBitmap(bitmap));

				// The x only gets a handler, and only becomes visible, when the caller passed
				// onClose.
				if (onClose != null)
				{
					onXImageClick = onClose;
				}
				onOpenThumbnailClick = onClick;
				(Context as Activity).RunOnUiThread(() =>
				{
					xImage.Visibility = onClose == null ? ViewStates.Invisible : ViewStates.Visible;
					filmstripImage.Visibility = thumbnailMediaType == MediaType.Video ? ViewStates.Visible : ViewStates.Invisible;
				});
			}
			catch (Exception e)
			{
				// The error is only logged; the image stays empty and its taps stay no-ops.
				Logger.Error($"Failed to display thumbnail: {e.Message}");
			}
			finally 
			{
				// Only the call that still owns the view stops the spinner; a superseded call
				// leaves it running for the newer load.
				if (id == thumbnailId)
				{
					StopSpinner();
				}
			}
		}

		/// <summary>
		/// Hides the image while the spinner shows, so the previous thumbnail is not seen during a
		/// reload.
		/// </summary>
		void StartSpinner()
		{
			(Context as Activity).RunOnUiThread(() => 
			{
				thumbnailImage.Visibility = ViewStates.Invisible;
				spinner.Visibility = ViewStates.Visible;
			});
		}

		void StopSpinner()
		{
			(Context as Activity).RunOnUiThread(() => 
			{
				spinner.Visibility = ViewStates.Invisible;
				thumbnailImage.Visibility = ViewStates.Visible;
			});
		}

		protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
            thumbnailImage.Recycle();
        }
	}
}
