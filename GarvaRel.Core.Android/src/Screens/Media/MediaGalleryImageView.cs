/*
 * Displays one gallery page as a photo, a video, an audio clip or a file attachment. DownLoadImage
 * picks the path from MediaTypeStr. For photo, video, audio or no type on an alert item,
 * PresentMediaViewModel fetches the media, PresentMedia wraps it in Info, and UpdateImage shows
 * the matching widget. Any other type gets the attachment layout with an open or download button.
 * The view also serves as the MediaController's player for audio, forwarding calls to a private
 * MediaPlayer. Download state reaches the activity as What 1 or 0 messages on AttachmentHandler,
 * and player errors are stored and shown only when this page is the selected one.
 */
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Core.Android.Source.Views.EventDetailsViews;
using GarvaRel.Shared;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using Shared.Model.GeoJson;
using Java.IO;
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Uri = Android.Net.Uri;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;
using MediaPlayer = Android.Media.MediaPlayer;
using MediaError = Android.Media.MediaError;
using AndroidX.Core.Content;


namespace GarvaRel.Core.Android.Source.Screens.Media
{
	public class MediaGalleryImageView : RelativeLayout, Shared.Screens.IView, MediaPlayer.IOnErrorListener, AHVideoView.IPlayPauseListener, MediaController.IMediaPlayerControl, MediaPlayer.IOnPreparedListener
	{
		/// <summary>
		/// Created in SetupAudioPlayer and released in OnDetachedFromWindow.
		/// </summary>
		MediaPlayer audioPlayer;
		SurfaceView surfaceView;
		AHVideoView video;
		ImageView image;
		ProgressBar progressBar;
		ImageButton playButton;
		MediaController mediaController;

		/// <summary>
		/// While null, UpdateImage does nothing and OnError returns false.
		/// </summary>
		public ReportMediaInfo Info { get; set; }

		/// <summary>
		/// These ids go to the viewmodel for fetching, downloading and opening. A MediaTypeStr
		/// other than photo, video or audio must exactly match a MediaType member name, because
		/// Enum.Parse is called case-sensitively.
		/// </summary>
		public int OrganizationId;
		public string RemoteId;
		public string MediaId;
		public string ThumbnailId;
		public string MediaTypeStr;
		public string MediaFileName;
		public bool IsFromAlertAttachment;

		private PresentMediaViewModel viewmodel;
		private ViewGroup attachmentLayout;
		private ImageView attachmentImage;
		private AHTextView fileNameLabel;
		private AHButton openFileButton;
		private AHCircularProgressBar downloadProgressBar;

		/// <summary>
		/// OnError shows its message at once only when ViewPosition equals UserSelectedViewPosition
		/// and UserSelectedViewPositionChanged is false.
		/// </summary>
		public int ViewPosition { get; set; }
		public int UserSelectedViewPosition { get; set; }
		public bool UserSelectedViewPositionChanged { get; set; }
		/// <summary>
		/// Set by OnError and kept until HandleMediaPlayerErrorMessage hands it to the error
		/// handler.
		/// </summary>
		private Error MediaErrorMessage { get; set; }
		private bool ErrorOnMediaPlayer { get; set; }
		private const int BUFFER_PERCENTAGE = 0;

		public MediaGalleryImageView (Context context) : base (context)
		{
			Initialize ();
		}

		public MediaGalleryImageView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Initialize ();
		}

		public MediaGalleryImageView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs,
			defStyle)
		{
			Initialize ();
		}

		private void Initialize ()
		{
			this.ErrorOnMediaPlayer = false;
			LayoutInflater.From (Context).Inflate (Resource.Layout.media_gallery_image_item, this);
			image = FindViewById<ImageView> (Resource.Id.mediaImage);
			video = FindViewById<AHVideoView> (Resource.Id.videoView);
			progressBar = FindViewById<ProgressBar> (Resource.Id.spinner);
			playButton = FindViewById<ImageButton> (Resource.Id.play);
			attachmentLayout = FindViewById<ViewGroup> (Resource.Id.attachmentLayout);
			attachmentImage = FindViewById<ImageView> (Resource.Id.attachmentImage);
			fileNameLabel = FindViewById<AHTextView> (Resource.Id.fileNameLabel);
			openFileButton = FindViewById<AHButton> (Resource.Id.openFileButton);
			downloadProgressBar = FindViewById<AHCircularProgressBar>(Resource.Id.downloadProgressBar);
			surfaceView = FindViewById<SurfaceView> (Resource.Id.surfaceView);
			// The "Video" policy gates both video and audio playback; when it is off, only a toast
			// is shown. Starting playback hides the controller and the play button.
			playButton.Click += (sender, e) =>
				{
					if (DiContainer.Default.Resolve<IPolicyManager> ().isPolicyEnabled ((Activity) Context, "Video"))
					{
						if (Info.Type == MediaType.Video)
						{
							video.Start ();
						}
						else
						{
							audioPlayer.Start ();
						}

						mediaController.Hide ();
						playButton.Visibility = ViewStates.Invisible;
						return;
					}

					Toast.MakeText ((Activity) Context, Res.strings.policy_disabled, ToastLength.Short).Show ();
				};

			// Creates audioPlayer and mediaController, which the click handler and UpdateImage
			// dereference.
			SetupAudioPlayer();
			video.Touch += TouchVideo;
			video.SetPlayPauseListener (this);
			video.Prepared += PrepareMediaPlayer;
			video.Completion += ShowMediaPlayer;
			video.SetOnErrorListener (this);
			viewmodel = new PresentMediaViewModel ();
			ViewExtensions.Register (this, viewmodel, new SimpleBusyIndicatorFactory (this, progressBar));
		}

		private void SetupAudioPlayer ()
		{
			audioPlayer = new MediaPlayer ();
			mediaController = new MediaController (Context);
			audioPlayer.Completion += ShowMediaPlayer;
			audioPlayer.SetOnErrorListener (this);
		}

		public void ShowProgressBar(bool isShow)
		{
			progressBar.Visibility = isShow ? ViewStates.Visible : ViewStates.Invisible;
		}

		public void DownLoadImage ()
		{

			// Matching ignores case, so "VIDEO" counts as video, and a null type is treated as
			// playable media. A photo, video or audio item that is not an alert attachment loads
			// nothing here.
			if (this.MediaTypeStr == null || (this.MediaTypeStr != null &&
			                                  (this.MediaTypeStr.ToLower ()
				                                  .Equals (MediaType.Photo.ToString ().ToLower ()) ||
			                                   this.MediaTypeStr.ToLower ()
				                                   .Equals (MediaType.Video.ToString ().ToLower ()) ||
			                                   this.MediaTypeStr.ToLower ()
				                                   .Equals (MediaType.Audio.ToString ().ToLower ()))))
			{
				if (string.IsNullOrEmpty (this.MediaId))
				{
					return;
				}

				if (this.IsFromAlertAttachment)
				{
					viewmodel.OpenMediaFromAlert (OrganizationId, RemoteId, MediaId,
						AlertAttachmentFileDownloader.AlertAttachmentFileType.ThumbnailMedia,
						(path, type) =>
						{
							PresentMedia (path, type);
						});
					return;
				}
			}
			else if (MediaTypeStr != null)
			{
				LoadViewForFiles ((MediaType) Enum.Parse (typeof (MediaType), MediaTypeStr));
			}
		}

		internal async Task HandleDirectorySelectionAsync(string directoryUriString)
		{
			await viewmodel.HandleDirectorySelectionAsync(OrganizationId, RemoteId, MediaId, MediaFileName, directoryUriString);
		}

		/// <summary>
		/// Hides the media widgets and shows the attachment layout. The icon comes from a drawable
		/// named after GeoJsonHelper.GetThumbnailImage's result minus ".png"; an id of 0 means no
		/// such drawable, so the icon is cleared.
		/// </summary>
		private async void LoadViewForFiles (MediaType mediaType)
		{
			attachmentLayout.Visibility = ViewStates.Visible;
			video.Visibility = ViewStates.Invisible;
			mediaController.Visibility = ViewStates.Invisible;
			playButton.Visibility = ViewStates.Invisible;
			image.Visibility = ViewStates.Invisible;
			var resId = this.Resources.GetIdentifier (GeoJsonHelper.GetThumbnailImage (this.MediaFileName).Replace(".png", string.Empty), "drawable", this.Context.PackageName);
			if (resId != 0)
			{
				global::Android.Graphics.Drawables.Drawable d = ContextCompat.GetDrawable (this.Context, resId);
				attachmentImage.SetImageDrawable (d);
			}
			else
			{
				attachmentImage.SetImageResource (0);
			}
			SetAttachmentFileName (mediaType);
			this.openFileButton.Text = this.viewmodel.GetButtonText (mediaType);
			// Downloadable types show the spinner and disable Back before downloading; all other
			// types open the file directly.
			this.openFileButton.Click += (s, e) =>
			{
				if (this.viewmodel.IsDownloadableFileType (mediaType))
				{
					InitializeDownloading (true);
					DownloadFile ();
				}
				else
				{
					OpenFile ();
				}
			};
			// Shows the spinner without blocking Back while the stored download status is fetched.
			InitializeDownloading (false);
			var curDownloadStatus = await this.viewmodel.GetDownloadStatus (OrganizationId, MediaId);
			// A NotStarted download shows the button again without blocking Back.
			if (curDownloadStatus != Shared.Media.MediaInfo.MediaStatus.NotStarted)
			{
				// For other statuses, Back and the button follow whether the viewmodel reports the
				// download as completed.
				UpdateUIElements (this.viewmodel.IsDownloadCompleted ());
			}
			else
			{
				UpdateUIElements (true);
			}
		}

		private void PresentMedia (string path, MediaType mediaType)
		{
			// The fetched path and type become a new ReportMediaInfo with MediaSource.None and an
			// empty string, so UpdateImage can render it.
			Info = new ReportMediaInfo (MediaSource.None, mediaType, path, string.Empty);
			UpdateImage ();
		}

		/// <summary>
		/// Pauses this page's media only if it is playing, so both players keep their position.
		/// </summary>
		internal void HandleMediaState()
		{
			//Added this to make the media controller panel to hide if we moved back to another panel
			if (mediaController != null)
			{
				mediaController.Hide();
			}

			if (Info != null && Info.Type == MediaType.Video && video?.IsPlaying == true)
			{
				video.Pause();
			}

			if (Info != null && Info.Type == MediaType.Audio && audioPlayer?.IsPlaying == true)
			{
				audioPlayer.Pause();
			}
		}

		internal void HandleBackButtonState()
		{
			// Back on this page is enabled only when the viewmodel reports the download completed.
			SendMessageToHandleBackButton(this.viewmodel.IsDownloadCompleted());
		}

		public void CancelMediaDownload()
		{
			if (this.MediaId != null)
			{
				this.viewmodel.CancelDownloadMedia();
			}
		}

		public async void UpdateImage()
		{
			IFileSystemAndroidHelper fileHelper = DiContainer.Default.Resolve<IFileSystemAndroidHelper>();
			if (Info != null)
			{
				// Everything is hidden first, so only the widget for Info.Type becomes visible
				// below.
				attachmentLayout.Visibility = ViewStates.Invisible;
				video.Visibility = ViewStates.Invisible;
				mediaController.Visibility = ViewStates.Invisible;
				image.Visibility = ViewStates.Invisible;

				image.Recycle ();

				switch (Info.Type)
				{
					case MediaType.Photo:
						image.Visibility = ViewStates.Visible;
						playButton.Visibility = ViewStates.Invisible;
						global::Android.Graphics.BitmapFactory.Options options = new global::Android.Graphics.BitmapFactory.Options ();
						options.InPreferredConfig = global::Android.Graphics.Bitmap.Config.Rgb565;
						try
						{
							global::Android.Graphics.Bitmap bitmap1 = await MediaUtils.DecodeBitmapWithRotationAsync(Info.Path,
								ActivityUtils.ScreenWidthDp(this.Context as Activity),
								ActivityUtils.ScreenHeightDp(this.Context as Activity));
							var bitmap = fileHelper.LoadBitmap (Info.Path, options);
							image.SetImageBitmap (bitmap);
						}
						catch (Exception e)
						{
							Logger.Error ("Could not decode bitmap... " + e.Message);
						}

						break;
					case MediaType.Video:
						video.Visibility = ViewStates.Visible;
						playButton.Visibility = ViewStates.Visible;
						mediaController.Visibility = ViewStates.Visible;
						Logger.Error ("Video");
						fileHelper.SetVideoPath (video, Info.Path);
						Logger.Error ("Video bitmap... ");
						// Without the "Video" policy the video is loaded but gets no controller.
						if (DiContainer.Default.Resolve<IPolicyManager> ().isPolicyEnabled ((Activity) Context, "Video"))
						{
							mediaController.SetMediaPlayer (video);
							mediaController.Enabled = true;
							mediaController.BringToFront ();
							video.SetMediaController (mediaController);
							video.RequestFocus ();
						}
						break;
					case MediaType.Audio:
						// The controller drives this view's IMediaPlayerControl members, anchored
						// to surfaceView. The controls are revealed in OnPrepared, after
						// PrepareAsync finishes.
						audioPlayer.SetDataSource(Info.Path);
						mediaController.SetMediaPlayer(this);
						mediaController.SetAnchorView(surfaceView);
						mediaController.Enabled = true;
						audioPlayer.PrepareAsync();
						audioPlayer.SetOnPreparedListener (this);
						break;
					default:
						break;
				}
			}
		}

		private void SetAttachmentFileName(MediaType mediaType)
		{
			// Downloadable names stay on one line with a middle ellipsis, keeping both the start
			// and the extension visible.
			if (this.viewmodel.IsDownloadableFileType (mediaType))
			{
				this.fileNameLabel.SetSingleLine (true);
				this.fileNameLabel.Ellipsize = global::Android.Text.TextUtils.TruncateAt.Middle;
			}
			else
			{
				this.fileNameLabel.SetSingleLine (false);
			}
			this.fileNameLabel.Text = this.MediaFileName;
		}

		private void InitializeDownloading(bool disablBackButton)
		{
			// Work is marshalled to the UI thread so the viewmodel callbacks can call this.
			RunOnUiThread (() =>
			{
				this.downloadProgressBar.Visibility = ViewStates.Visible;
				this.openFileButton.Visibility = ViewStates.Gone;
				if (disablBackButton)
				{
					SendMessageToHandleBackButton (false);
                }
                this.downloadProgressBar.StartProgress();
			});
		}

		/// <summary>
		/// Hides the spinner, restores the button, and sets Back from enable.
		/// </summary>
		private void UpdateUIElements(bool enable)
		{
			RunOnUiThread (() =>
			{
				this.downloadProgressBar.Visibility = ViewStates.Gone;
				this.openFileButton.Visibility = ViewStates.Visible;
				SendMessageToHandleBackButton (enable);
                this.downloadProgressBar.StopProgress();
			});
		}

		private void SendMessageToHandleBackButton(bool enable)
		{
			// With no handler, as on pages not opened from alert attachments, Back state is never
			// reported.
			if (AttachmentHandler != null)
			{
				Message msg = new Message ();
				msg.What = Convert.ToInt32 (enable);
				this.AttachmentHandler.SendMessage (msg);
			}
		}

		private void DownloadFile ()
		{
			// The first callback ends the download state with its completed flag; the second
			// re-enters it with Back disabled.
			this.viewmodel.OnDownloadButtonClick (OrganizationId, RemoteId, MediaId, MediaFileName,
				(completed) =>
				{
					UpdateUIElements (completed);
				},
				() =>
				{
					InitializeDownloading (true);
				});
		}

		private void OpenFile ()
		{
			// Files are only opened for alert attachments; other pages do nothing.
			if (this.IsFromAlertAttachment)
			{
				ActionController.OpenAttachmentFile ((Activity) this.Context, OrganizationId, RemoteId, MediaId);
			}
		}
		protected override void OnDetachedFromWindow()
		{
			try
			{
				audioPlayer.Stop();
			}
			catch (Java.Lang.IllegalStateException)
			{
				// The player was never prepared; there is nothing to stop.
			}
			// The player is released and the viewmodel cleared, so this view is not reused after
			// detaching.
			audioPlayer.Release();
			image.Recycle();
			viewmodel.Clear();
			base.OnDetachedFromWindow();
		}

		void PrepareMediaPlayer(object o, EventArgs e)
		{
			// Rewinds the video to the start once it is prepared.
			video.SeekTo (0);
		}

		/// <summary>
		/// Shared completion handler for video and audio. It shows the play button and keeps the
		/// controller up with an int.MaxValue timeout.
		/// </summary>
		void ShowMediaPlayer(object o, EventArgs e)
		{
			playButton.Visibility = ViewStates.Visible;
			mediaController.Show (int.MaxValue);
		}

		void TouchVideo(object sender, TouchEventArgs e)
		{
			mediaController.Show ();
		}

		/// <summary>
		/// Assumes Context is an Activity; the cast fails otherwise.
		/// </summary>
		public void RunOnUiThread (System.Action action)
		{
			((Activity) Context).RunOnUiThread(action);
		}

		/// <summary>
		/// Audio and video errors get different messages. True marks the error handled; false, when
		/// no Info is set, lets MediaPlayer fall back to its completion listener.
		/// </summary>
		public bool OnError(MediaPlayer mp, [GeneratedEnum] MediaError what, int extra)
		{
			if (Info != null)
			{
				Logger.Info(string.Format("Media Player Error:: Media Type: {0}, Media Error: {1} ", Info.Type.ToString(), Convert.ToString(what)));
				if (Info.Type == MediaType.Audio)
				{
					this.ErrorOnMediaPlayer = true;
					this.MediaErrorMessage= Error.MediaAttachmentError;
				}
				else if (Info.Type == MediaType.Video)
				{
					this.ErrorOnMediaPlayer = true;
					this.MediaErrorMessage = Error.NotValidVideo;
				}
				if (this.ViewPosition == this.UserSelectedViewPosition && !this.UserSelectedViewPositionChanged)
				{
					HandleMediaPlayerErrorMessage();
				}
				return true;
			}
			else
			{
				return false;
			}
		}

		public object ContextObject => Context;

		public Handler AttachmentHandler
		{
			get;
			set;
		}

		/// <summary>
		/// Shows the stored error, if any, through the viewmodel's error handler.
		/// </summary>
		internal void HandleMediaPlayerErrorMessage()
		{
			if (this.ErrorOnMediaPlayer)
			{
				this.viewmodel.ErrorHandler.Handle(this.MediaErrorMessage);
			}
		}

		/// <summary>
		/// AHVideoView callbacks that keep the play button in step with video playback.
		/// </summary>
		public void OnPlay()
		{
			if (playButton != null && playButton.IsShown)
				playButton.Visibility = ViewStates.Invisible;
		}

		public void OnPause()
		{
			if (playButton != null && !playButton.IsShown)
				playButton.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// These IMediaPlayerControl members forward to audioPlayer, which the controller drives
		/// for audio pages.
		/// </summary>
		public int AudioSessionId
		{
			get
			{
				return this.audioPlayer.AudioSessionId;
			}
		}

		public int BufferPercentage
		{
			get
			{
				return BUFFER_PERCENTAGE;
			}
		}

		public int CurrentPosition
		{
			get
			{
				return this.audioPlayer.CurrentPosition;
			}
		}

		public int Duration
		{
			get
			{
				return this.audioPlayer.Duration;
			}
	}

		public bool IsPlaying
		{
			get
			{
                return this.audioPlayer.IsPlaying;
			}
		}

		/// <summary>
		/// Returning true from all three capability checks enables the controller's pause and both
		/// seek buttons.
		/// </summary>
		public bool CanPause()
		{
			return true;
		}

		public bool CanSeekBackward()
		{
			return true;
		}

		public bool CanSeekForward()
		{
			return true;
		}

		/// <summary>
		/// Pausing from the controller brings back the play button before pausing audio.
		/// </summary>
		public void Pause ()
		{
			if (playButton != null && !playButton.IsShown)
				playButton.Visibility = ViewStates.Visible;
			this.audioPlayer.Pause ();
		}

		public void SeekTo(int pos)
		{
			this.audioPlayer.SeekTo(pos);
		}

		public void Start()
		{
			if (playButton != null && playButton.IsShown)
				playButton.Visibility = ViewStates.Invisible;
			this.audioPlayer.Start();
		}

		/// <summary>
		/// The parameter shadows the field. Once audio is ready it rewinds and reveals the surface,
		/// play button, video view and controller.
		/// </summary>
		public void OnPrepared(MediaPlayer audioPlayer)
		{
			audioPlayer.SeekTo(0);
			surfaceView.Visibility = ViewStates.Visible;
			playButton.Visibility = ViewStates.Visible;
			video.Visibility = ViewStates.Visible;
			mediaController.Visibility = ViewStates.Visible;
		}
	}
}
