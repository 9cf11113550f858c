/*
 * Lets the user pick a clip from the video given by the intent's data URI and returns its start
 * and end times in milliseconds to the caller. ManageOnCreate reads the duration, wires the views
 * and hands the URI to a VideoView, and OnPrepared then captures the MediaPlayer that each play,
 * pause and seek goes through. While playing, two thread-pool timers run: one moves the play
 * marker every 100 ms and the other pauses playback at the end handle. Moving the handles sets a
 * flag so the next play starts from the start handle.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;

namespace GarvaRel.Core.Android.Source.Screens.Media
{ 
    //Due to an orientation change bug in the Android 5 support library, we set screen rotation in the manifest
    //affected activties need to be updated
    //source: https://code.google.com/p/android/issues/detail?id=158772
    //https://android.googlesource.com/platform/frameworks/support/+/26b1648b3d682fa34cdf2ea119b63b79924673f7
    [Activity(Label = "VideoCropActivity", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class VideoCropActivity : BaseActivity, MediaPlayer.IOnPreparedListener, VideoCroppingView.OnScrubberMoveListener, MediaPlayer.IOnSeekCompleteListener, View.IOnTouchListener, MediaPlayer.IOnErrorListener
    {
        /// <summary>
        /// Extra keys for the result intent; Choose stores the scrubber handle times in
        /// milliseconds under them.
        /// </summary>
        public const string ExtraStartTime = "StartTimeMs";
        public const string ExtraEndTime = "EndTimeMs";

        VideoView videoView;
        VideoCroppingView videoTrimScrubberView;
        ImageButton playPauseButton;
        AHButton cancelButton;
        AHButton chooseButton;
        View messageLayout;

        MediaPlayer mediaPlayer;

        global::Android.Net.Uri videoUri;
        /// <summary>
        /// Set when the handles move or the stop timer fires; the next PlayPause then seeks to the
        /// start handle, and StartimerTasks measures from that handle instead of the current
        /// position.
        /// </summary>
        bool scrubbedSincePlay = false;
        /// <summary>
        /// Read by UpdateScrubber on a timer thread, so ticks that arrive after Pause stop moving
        /// the play marker.
        /// </summary>
        bool isPaused = false;

        Timer updateTimer;
        Timer stopTimer;

        /// <summary>
        /// Video length in milliseconds; when MediaUtils gives 0 or less, OnPrepared takes the
        /// length from the MediaPlayer instead.
        /// </summary>
        int mDuration = 0;

        protected override void ManageOnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_video_crop); //should be attachment_video_crop, but hwactivity is not animating       

            // The URI and duration must be read before SetVideoURI and SetVideoInfo use them
            // below, and the views must be found before the string, click and listener setup touch
            // them.
            retrieveVideoInformation();
            getViews();
            InitializeStrings();
            InitializeClickActions();
            assignListeners();

            videoView.SetVideoURI(videoUri);
            // With a known length the scrubber is set up at once and the too-long message shown if
            // needed; otherwise the scrubber is set up in OnPrepared.
            if (mDuration > 0)
            {
                videoTrimScrubberView.SetVideoInfo(mDuration, videoUri);
                checkDuration();
            }

            // PlayPause uses mediaPlayer without a null check, so the button stays off until
            // OnPrepared assigns it.
            playPauseButton.Enabled = false;
        }

        void getViews()
        {
            videoView = FindViewById<VideoView>(Resource.Id.videoView);
            videoTrimScrubberView = FindViewById<VideoCroppingView>(Resource.Id.videoTrimScrubber);
            playPauseButton = FindViewById<ImageButton>(Resource.Id.playPauseButton);
            cancelButton = FindViewById<AHButton>(Resource.Id.cancelButton);
            chooseButton = FindViewById<AHButton>(Resource.Id.chooseButton);
            messageLayout = FindViewById(Resource.Id.messageLayout);
        }

        protected override void OnPause()
        {
            base.OnPause();
            // When the activity is leaving for good, the timers and scrubber thumbnails are
            // released; when it only goes to the background, playback is paused and the rest of
            // the state is kept.
            if (IsFinishing)
            {
                StopTimers();
                videoTrimScrubberView.CleanThumbnails();
            }
            else
            {
                PauseIfPlaying();
            }
        }

        protected override void ManageThemeChange()
        {
        }

        void PauseIfPlaying()
        {
            if (mediaPlayer != null && mediaPlayer.IsPlaying)
            {
                Pause();
            }
        }

        void InitializeStrings()
        {
            this.cancelButton.Text = Res.strings.cancel;
            this.chooseButton.Text = Res.strings.choose;
            FindViewById<AHTextView>(Resource.Id.messageText1).Text = Res.strings.video_too_long_to_send;
            FindViewById<AHTextView>(Resource.Id.messageText2).Text = Res.strings.select_smaller_clip;
            FindViewById<AHTextView>(Resource.Id.progressBarText).Text = Res.strings.compressing_video;
        }

        void InitializeClickActions()
        {
            this.cancelButton.Click += Cancel;
            this.playPauseButton.Click += PlayPause;
            this.chooseButton.Click += Choose;
        }

        void retrieveVideoInformation()
        {
            videoUri = this.Intent.Data;
            //trimming requires the specified duration of the video, which can be sometimes wrong in the camera roll in Android < 4.2.
            //This gets the actual duration or the specified duration.
            mDuration = MediaUtils.VideoDurationInMs(this, videoUri);
        }

        void assignListeners()
        {
            FindViewById(Resource.Id.touchOverlay).SetOnTouchListener(this);
            videoTrimScrubberView.SetOnScrubberMoveListener(this);
            videoView.SetOnPreparedListener(this);
            videoView.SetOnErrorListener(this);
        }

        void checkDuration()
        {
            if (mDuration > VideoCroppingView.MaximumVideoLengthMilliseconds)
            {
                messageLayout.Visibility = ViewStates.Visible;
            }
        }

        void StartimerTasks()
        {
            int pauseAt = videoTrimScrubberView.GetScrubberEndTime();
            // Example: after a scrub with handles at 3000 and 8000 ms, 8000 - 3000 = 5000 ms pass
            // before the stop timer fires; with no scrub and the player at 4200 ms, the wait is
            // 3800 ms.
            int currentPosition = scrubbedSincePlay ? videoTrimScrubberView.GetScrubberStartTime() : mediaPlayer.CurrentPosition;
            int clippedDuration = pauseAt - currentPosition;

            // The old pair is disposed first so that repeated plays do not stack timers.
            StopTimers();
            StartTimers(clippedDuration);
        }

        private void UpdateScrubber(object state = null)
        {
            if (!isPaused)
            {
                // Timer callbacks run on the thread pool, so the view update is posted to the UI
                // thread.
                RunOnUiThread(() => {
                    videoTrimScrubberView.SetPlayScrubberPosition(mediaPlayer.CurrentPosition);
                });
            }
        }

        private void StopVideoTimer(object state = null)
        {
            RunOnUiThread(() =>
            {
                // The stop timer was created with its own run's updateTimer as state; if
                // StartTimers has since made a new pair, or StopTimers set the field to null, this
                // callback is stale and is ignored.
                if (state != updateTimer) return;
                StopTimers();
                scrubbedSincePlay = true;
                Pause();
            });
        }

        void Cancel(object sender, EventArgs e)
        {
            PauseIfPlaying();
            CancelIfConverting();
            SetResult(Result.Canceled);
            Finish();
        }

        void CancelIfConverting()
        {
        }

        /// <summary>
        /// Resuming after a scrub restarts from the start handle; otherwise playback continues
        /// where it paused. The flag is cleared in both branches.
        /// </summary>
        void PlayPause(object sender, EventArgs e)
        {
            if (mediaPlayer.IsPlaying)
            {
                Pause();
            }
            else
            {
                if (scrubbedSincePlay)
                {
                    mediaPlayer.SeekTo(videoTrimScrubberView.GetScrubberStartTime());
                }
                Play();
            }

            scrubbedSincePlay = false;
        }

        void Choose(object sender, EventArgs e)
        {
            Intent i = new Intent();
            // Returns the same data URI and type the activity was started with, plus the handle
            // times, under Result.Ok.
            i.SetDataAndType(this.Intent.Data, this.Intent.Type);
            
            i.PutExtra(VideoCropActivity.ExtraStartTime, videoTrimScrubberView.GetScrubberStartTime());
            i.PutExtra(VideoCropActivity.ExtraEndTime, videoTrimScrubberView.GetScrubberEndTime());
            SetResult(Result.Ok, i);
            Finish();
        }

        void CheckDuration()
        {
            if (mDuration > VideoCroppingView.MaximumVideoLengthMilliseconds)
            {
                messageLayout.Visibility = ViewStates.Visible;
            }
        }

        void Play()
        {
            isPaused = false;
            playPauseButton.SetImageResource(global::Android.Resource.Drawable.IcMediaPause);
            mediaPlayer.Start();
            StartimerTasks();
        }

        void Pause()
        {
            isPaused = true;
            StopTimers();

            playPauseButton.SetImageResource(global::Android.Resource.Drawable.IcMediaPlay);
            mediaPlayer.Pause();
            videoTrimScrubberView.SetPlayScrubberPosition(-1);
        }

        #region listeners

        public void OnPrepared(MediaPlayer mp)
        {
            // The VideoView's player is kept for all later control; seeking to 0 and enabling the
            // button let playback begin from the start.
            mediaPlayer = mp;
            mediaPlayer.SetOnSeekCompleteListener(this);
            mediaPlayer.SeekTo(0);
            this.playPauseButton.Enabled = true;

            // When no length was found at create time, the player's own duration is used to set up
            // the scrubber.
            if (mDuration <= 0)
            {
                mDuration = mediaPlayer.Duration;
                videoTrimScrubberView.SetVideoInfo(mDuration, videoUri);
            }
        }

        void StartTimers(int clippedDuration)
        {
            // updateTimer fires at once and then every 100 ms. stopTimer first fires after
            // clippedDuration and is set to repeat at that period, but its first non-stale
            // callback disposes both timers.
            updateTimer = new Timer(UpdateScrubber, null, 0, 100);
            stopTimer = new Timer(StopVideoTimer, updateTimer, clippedDuration, clippedDuration);
        }

        void StopTimers()
        {
            if (updateTimer != null)
            {
                updateTimer.Dispose();
                updateTimer = null;
            }

            if (stopTimer != null)
            {
                stopTimer.Dispose();
                stopTimer = null;
            }
        }

        /// <summary>
        /// Moving a handle pauses playback and marks the next play to start from the new start
        /// handle.
        /// </summary>
        public void OnClipBoundsChanged()
        {
            scrubbedSincePlay = true;
            if (mediaPlayer != null && mediaPlayer.IsPlaying)
            {
                Pause();
            }
        }

        public void OnSeekBegin()
        {
            // Unlike Pause, this leaves isPaused and scrubbedSincePlay unchanged.
            if (mediaPlayer == null) return;
            playPauseButton.SetImageResource(global::Android.Resource.Drawable.IcMediaPlay);
            mediaPlayer.Pause();
            StopTimers();
        }

        public void OnScrubberSeekComplete(int seekTime)
        {
            if (mediaPlayer != null)
                mediaPlayer.SeekTo(seekTime);
        }

        public void OnScrubberSeek(int seekTime)
        {
            if (mediaPlayer != null)
                mediaPlayer.SeekTo(seekTime);
        }

        public void OnSeekComplete(MediaPlayer mp)
        {
        }

        /// <summary>
        /// The first touch on the overlay hides it and the too-long message; returning false leaves
        /// the touch unconsumed.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            v.Visibility = ViewStates.Invisible;
            messageLayout.Visibility = ViewStates.Invisible;
            return false;
        }
        #endregion

        public bool OnError(MediaPlayer mp, MediaError what, int extra)
        {
            return false;
        }
    }
}
