/*
 * Activity that records a back-camera clip of up to sixty seconds into a new .3gp file, lets the
 * user play it back, and then returns its path or deletes it. Surface callbacks open the camera
 * and run its preview. Record unlocks the camera and hands it to a MediaRecorder, and Stop or the
 * timer limit stops the recorder and reconnects the camera. One set of button layouts is toggled
 * between the camera, recording and playback states, and the stop button also pauses playback. A
 * cancellable counting loop drives the duration label and progress bar, and pinch gestures step
 * the camera zoom.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;
using Res;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Media;

using Camera = Android.Hardware.Camera;
using CameraFacingFront = Android.Hardware.CameraFacing;

namespace GarvaRel.Core.Android.Source.Screens.Media
{

    [Activity(Label = "VideoRecorderActivity", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.UiMode, WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
    public class VideoRecorderActivity : BaseActivity, ISurfaceHolderCallback, MediaRecorder.IOnErrorListener, GestureDetector.IOnGestureListener
    {

        #region Const

        /// <summary>
        /// Intent extra key under which Done returns the absolute path of the recorded file.
        /// </summary>
        public const string ExtraFilePathId = "ExtraFilePathId";

        #endregion

        #region Vars

        private ISurfaceHolder surfaceHolder;
        private MediaRecorder recorder;
        private CamcorderProfile recorderProfile;
        private Camera camera;
        /// <summary>
        /// Index of the opened camera, used by SetupOrientation to read that camera's mounting
        /// angle; it stays 0 when no back-facing camera is found.
        /// </summary>
        private int cameraId;

        private bool isPreviewRunning;
        /// <summary>
        /// True from Record until Stop, the timer limit or a surface teardown; while it is set,
        /// SurfaceChanged leaves the camera alone because the MediaRecorder owns it.
        /// </summary>
        private bool isRecording;
        /// <summary>
        /// Set once playback has started and cleared on completion or retake; Play uses it to
        /// choose between starting from the file and resuming a paused clip.
        /// </summary>
        private bool isPlaying;
        /// <summary>
        /// Set only by Done so that ManageOnDestroy does not run Cancel, which would delete the
        /// file just returned.
        /// </summary>
        private bool pickedRecordedVideo;

        private VideoView videoView;
        private TextView durationTextView;
        private ProgressBar progressBar;
        private Button playButton;

        private View recordButtonLayout;

        private Button cancelVideoButton;
        private Button recordVideoButton;

        private View stopButtonLayout;
        private Button stopRecordButton;

        private View doneButtonLayout;
        private Button doneRecordButton;
        private Button retakeRecordButton;
        private Button cancelRecordButton;

        /// <summary>
        /// Output file for every take; a retake writes over the same path, and Cancel deletes it.
        /// </summary>
        private Java.IO.File MediaFile;
        private Java.IO.File MediaDir;
        /// <summary>
        /// Cancels the running counting loop; a new source is created each time counting starts.
        /// </summary>
        private CancellationTokenSource tokenSource;
        /// <summary>
        /// startTime marks the latest start or resume, and duration holds the time accumulated
        /// before the latest pause, so the shown time is duration plus the time since startTime.
        /// </summary>
        private DateTime startTime;
        private TimeSpan duration;
        private IFileSystemAndroidHelper fileHelper;

        #endregion

        /// <summary>
        /// Ordering matters: the pictures directory and fileHelper must exist before MediaFile is
        /// built, and the views must exist before InitStrings sets their text. The screen is kept
        /// on and fullscreen while capturing.
        /// </summary>
        protected override void ManageOnCreate(Bundle bundle)
        {
            RequestWindowFeature(WindowFeatures.NoTitle);
            Window.SetFlags(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn, WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn);
            RequestedOrientation = ScreenOrientation.Unspecified;

            SetContentView(Resource.Layout.video_capture);

            CreateDirectoryForPictures();
            MediaFile = fileHelper.GetFile(MediaDir, $"garvarel_{Guid.NewGuid()}.3gp");
            InitViews();
            InitStrings();

            // The organization's video quality setting picks between the high and the default
            // camcorder profile.
            var highQuality = OrganizationConnection.Instance.PrimaryOrganization.VideoQuality == MediaQuality.High;

            try
            {
                recorderProfile = VideoRecorderUtils.GenerateDefaultCamcorderProfile(highQuality);
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Failed to create CamcorderProfile").WithExcpetion(ex));
                // Without a profile the preview size and the recorder settings cannot be chosen,
                // so the activity closes.
                Finish();
            }

            // Registering the callback is what leads to SurfaceCreated, which opens the camera
            // once the surface exists.
            surfaceHolder.AddCallback(this);
            // Lets the playback surface draw above the camera preview surface, which stays in
            // place beneath it.
            videoView.SetZOrderMediaOverlay(true);
        }

        protected override void ManageOnDestroy()
        {
            if (!pickedRecordedVideo)
                Cancel();
        }

        private void InitViews()
        {
            playButton = FindViewById<Button>(Resource.Id.play_video_button);
            playButton.Click += (s, e) => Play();

            durationTextView = FindViewById<TextView>(Resource.Id.record_duration);
            progressBar = FindViewById<ProgressBar>(Resource.Id.videoProgressBar);
            // Matches the recorder's sixty-second maximum; UpdateUI writes whole elapsed seconds
            // into this bar.
            progressBar.Max = 60; //not greater the 60 seconds

            recordButtonLayout = FindViewById<View>(Resource.Id.record_button_layout);
            cancelVideoButton = FindViewById<Button>(Resource.Id.cancel_video_button);
            cancelVideoButton.Click += (s, e) => Cancel();
            recordVideoButton = FindViewById<Button>(Resource.Id.record_video_button);
            recordVideoButton.Click += (s, e) => Record();

            stopButtonLayout = FindViewById<View>(Resource.Id.stop_button_layout);
            stopRecordButton = FindViewById<Button>(Resource.Id.stop_recording_button);
            stopRecordButton.Click += (s, e) => Stop();

            doneButtonLayout = FindViewById<View>(Resource.Id.done_button_layout);
            doneRecordButton = FindViewById<Button>(Resource.Id.done_record_button);
            doneRecordButton.Click += (s, e) => Done();
            cancelRecordButton = FindViewById<Button>(Resource.Id.cancel_record_button);
            cancelRecordButton.Click += (s, e) => Cancel();
            retakeRecordButton = FindViewById<Button>(Resource.Id.retake_record_button);
            retakeRecordButton.Click += (s, e) => Retake();

            surfaceHolder = FindViewById<SurfaceView>(Resource.Id.cameraView).Holder;

            videoView = FindViewById<VideoView>(Resource.Id.videoView);
            // SetVideoPath in StartPlaying starts preparation asynchronously, and playback begins
            // only when this Prepared event fires.
            videoView.Prepared += (s, e) => videoView.Start();
            videoView.Completion += (s, e) => PlayCompleted();
        }

        private void InitStrings()
        {
            recordVideoButton.Text = strings.record;
            cancelVideoButton.Text = strings.cancel;
            durationTextView.Text = "00:00";
            stopRecordButton.Text = strings.stop;
            doneRecordButton.Text = strings.done;
            stopRecordButton.Text = strings.stop;
            cancelRecordButton.Text = strings.cancel;
            retakeRecordButton.Text = strings.retake;
        }

        /// <summary>
        /// Orientation and screen-size changes are declared as handled, so the activity is not
        /// recreated; the preview is instead re-sized and re-rotated through SurfaceChanged, whose
        /// format and size arguments it does not read.
        /// </summary>
        public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            SurfaceChanged(surfaceHolder, 0, 0, 0);
        }

        /// <summary>
        /// Recorder errors are only logged, and the UI state is left unchanged.
        /// </summary>
        public void OnError(MediaRecorder mr, [GeneratedEnum] MediaRecorderError what, int extra)
        {
            Logger.Error($"Error in recording video. error code {what.ToString()}");
        }

        public void SurfaceCreated(ISurfaceHolder holder)
        {
            OpenCamera();
            StartCameraPreview(holder);
        }

        /// <summary>
        /// Opens the first camera reported as back-facing. If none exists, camera stays null and
        /// the preview, surface-change and zoom paths return early. Any failure closes the
        /// activity.
        /// </summary>
        private void OpenCamera()
        {
            try
            {
                var camerasCount = Camera.NumberOfCameras;
                var cameraInfo = new Camera.CameraInfo();
                for (var camIndex = 0; camIndex < camerasCount; camIndex++)
                {
                    Camera.GetCameraInfo(camIndex, cameraInfo);
                    if (cameraInfo.Facing == CameraFacingFront.Back)
                    {
                        cameraId = camIndex;
                        camera = Camera.Open(camIndex);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Unable to Open Camera").WithExcpetion(ex));
                Finish();
            }
        }

        private void StartCameraPreview(ISurfaceHolder holder)
        {
            if (this.camera == null)
                return;
            try
            {
                this.camera.SetPreviewDisplay(holder);
                this.camera.StartPreview();
                this.isPreviewRunning = true;
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Unable to Start Preview for Camera").WithExcpetion(ex));
            }
        }

        /// <summary>
        /// Rebuilds the preview for the current surface and rotation, but only while not recording,
        /// since during a recording the MediaRecorder holds the unlocked camera. The preview is
        /// stopped first because parameters such as the preview size are applied here.
        /// </summary>
        public void SurfaceChanged(ISurfaceHolder holder, global::Android.Graphics.Format format, int width, int height)
        {
            if (camera == null)
                return;

            if (!isRecording)
            {
                if (isPreviewRunning == true)
                    camera.StopPreview();

                try
                {
                    // Reclaims the camera in case an earlier recording unlocked it for the
                    // MediaRecorder.
                    camera.Lock();

                    var parameters = camera.GetParameters();
                    SetupCameraParameters(parameters);
                    SetupOrientation(Type.Camera);
                    camera.SetParameters(parameters);

                    camera.SetPreviewDisplay(holder);
                    camera.StartPreview();

                    isPreviewRunning = true;
                }
                catch (Exception ex)
                {
                    Logger.Error(new LoggerParams().WithMessage("Unable to change surface").WithExcpetion(ex));
                    Finish();
                }
            }
        }

        /// <summary>
        /// Preview size: first the supported size that exactly equals the profile's frame size,
        /// else the first supported size, else the profile size itself. For example, with a
        /// 1280x720 profile and supported sizes 1920x1080 and 1280x720, index 1 is chosen.
        /// </summary>
        private void SetupCameraParameters(Camera.Parameters parameters)
        {
            var previewSizes = parameters.SupportedPreviewSizes;
            var previewSizesCount = previewSizes != null ? previewSizes.Count : 0;

            int desiredSizeIndex = -1;
            for (var i = 0; i < previewSizesCount; i++)
            {
                var previewSize = previewSizes[i];
                if (previewSize == null)
                    continue;

                if (previewSize.Width == recorderProfile.VideoFrameWidth && previewSize.Height == recorderProfile.VideoFrameHeight)
                {
                    desiredSizeIndex = i;
                    break;
                }
            }

            if (desiredSizeIndex != -1)
            {
                var desiredPreviewSize = previewSizes[desiredSizeIndex];
                parameters.SetPreviewSize(desiredPreviewSize.Width, desiredPreviewSize.Height);
            }
            else if (previewSizesCount > 0)
            {
                var recomendedPreviewSize = previewSizes[0];
                parameters.SetPreviewSize(recomendedPreviewSize.Width, recomendedPreviewSize.Height);
            }
            else
                parameters.SetPreviewSize(recorderProfile.VideoFrameWidth, recorderProfile.VideoFrameHeight);

            var supportedPreviewFps = parameters.SupportedPreviewFpsRange;
            // Takes the first reported fps range only when it has both a minimum and a maximum
            // entry.
            if (supportedPreviewFps.Count > 0)
            {
                var maxSupportedRange = supportedPreviewFps[0];
                if (maxSupportedRange.Length == 2)
                    parameters.SetPreviewFpsRange(maxSupportedRange[0], maxSupportedRange[1]);
            }

            // Tells the camera the preview is for video recording.
            parameters.SetRecordingHint(true);
        }

        /// <summary>
        /// Computes the clockwise rotation that makes the image upright for the current display
        /// rotation and applies it to either the preview or the recorder. Back camera: mounted at
        /// 90 with the display at Rotation90 gives (90 - 90 + 360) % 360 = 0. Front camera: mounted
        /// at 270 with the display at Rotation0 gives 270, then the mirror step gives 90.
        /// </summary>
        private void SetupOrientation(Type type)
        {
            if (camera == null || cameraId == -1)
                return;

            var info = new Camera.CameraInfo();
            Camera.GetCameraInfo(cameraId, info);

            var rotation = WindowManager.DefaultDisplay.Rotation;
            int degrees = 0;
            switch (rotation)
            {
                case SurfaceOrientation.Rotation0: degrees = 0; break;
                case SurfaceOrientation.Rotation90: degrees = 90; break;
                case SurfaceOrientation.Rotation180: degrees = 180; break;
                case SurfaceOrientation.Rotation270: degrees = 270; break;
            }

            int result;
            if (info.Facing == CameraFacingFront.Front)
            {
                result = (info.Orientation + degrees) % 360;
                result = (360 - result) % 360; // compensate the mirror
            }
            else
            {
                result = (info.Orientation - degrees + 360) % 360;
            }

            switch (type)
            {
                case Type.Camera:
                    camera.SetDisplayOrientation(result);
                    break;

                case Type.MediaRecorder:
                    recorder.SetOrientationHint(result);
                    break;
            }
        }

        /// <summary>
        /// Stops an active recording before releasing, so the file is finalised, then releases the
        /// recorder and the camera and nulls both so that the next SurfaceCreated opens the camera
        /// afresh.
        /// </summary>
        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
            if (recorder != null)
            {
                if (isRecording)
                {
                    try
                    {
                        recorder.Stop();
                        recorder.Reset();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(new LoggerParams().WithMessage("Unable to Stop recorder").WithExcpetion(ex));
                    }

                    isRecording = false;
                }

                recorder.Release();
                recorder = null;
            }

            isPreviewRunning = false;

            if (camera != null)
            {
                Logger.Verbose($"VideoRecorderActivity releasing camera");

                camera.Release();
                camera = null;
            }
        }

        #region Video Recording And Playing 

        /// <summary>
        /// Leaving the screen ends any recording or pauses playback through Stop.
        /// </summary>
        protected override void OnPause()
        {
            Stop();
            base.OnPause();

            Logger.Verbose($"VideoRecorderActivity.OnPause");
        }

        /// <summary>
        /// The MediaRecorder calls run in the order it requires: preview surface, camera, audio and
        /// video sources, then the profile (which sets format, codecs and size), orientation hint,
        /// duration limit, output file and finally Prepare. The camera must be unlocked before
        /// SetCamera so the recorder can use it. An existing recorder is reset and reused for
        /// retakes.
        /// </summary>
        private void PrepareRecorder()
        {
            if (recorder == null)
            {
                recorder = new MediaRecorder();
            }
            else
            {
                recorder.Reset();
            }

            recorder.SetPreviewDisplay(surfaceHolder.Surface);
            camera.Unlock();

            recorder.SetCamera(camera);
            recorder.SetAudioSource(AudioSource.Camcorder);

            recorder.SetVideoSource(VideoSource.Camera);
            recorder.SetProfile(recorderProfile);

            SetupOrientation(Type.MediaRecorder);

            try
            {
                recorder.SetMaxDuration(60 * 1000); //1 min
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Unable to Set duration").WithExcpetion(ex));
            }

            recorder.SetOutputFile(MediaFile.AbsolutePath);
            recorder.SetOnErrorListener(this);
            try
            {
                recorder.Prepare();
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Failed to Prepate MediaRecorder").WithExcpetion(ex));
                // Finish marks the activity as finishing, which Record checks before calling Start.
                Finish();
            }
        }

        /// <summary>
        /// PrepareRecorder may call Finish, so the IsFinishing check keeps Start from running on an
        /// unprepared recorder. Rotation is locked before Start so the recording is not disturbed
        /// by a rotation change.
        /// </summary>
        private void Record()
        {
            PrepareRecorder();
            if (IsFinishing)
                return;

            isRecording = true;

            LockScreenRotation();

            recorder.Start();

            recordButtonLayout.Visibility = ViewStates.Gone;

            playButton.Visibility = ViewStates.Gone;

            // StartTimer returns at the first delay of the counting loop, so the next line runs
            // right after the label shows 00:00.
            StartTimer();

            stopButtonLayout.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Pins the activity to its current orientation. CheckLandscape and CheckPortrait detect a
        /// device whose natural (Rotation0) orientation is landscape, and each table maps the
        /// current rotation to the matching fixed orientation. For example, a phone at Rotation90
        /// maps to Landscape, while a landscape-natural tablet at Rotation0 also maps to Landscape.
        /// </summary>
        private void LockScreenRotation()
        {
            var rotation = WindowManager.DefaultDisplay.Rotation;
            var orientation = Resources.Configuration.Orientation;

            if (CheckLandscape(orientation, rotation) || CheckPortrait(orientation, rotation))
                switch (rotation)
                {
                    case SurfaceOrientation.Rotation0: RequestedOrientation = ScreenOrientation.Landscape; break;
                    case SurfaceOrientation.Rotation90: RequestedOrientation = ScreenOrientation.ReversePortrait; break;
                    case SurfaceOrientation.Rotation180: RequestedOrientation = ScreenOrientation.ReverseLandscape; break;
                    case SurfaceOrientation.Rotation270: RequestedOrientation = ScreenOrientation.Portrait; break;
                }
            else
                switch (rotation)
                {
                    case SurfaceOrientation.Rotation0: RequestedOrientation = ScreenOrientation.Portrait; break;
                    case SurfaceOrientation.Rotation90: RequestedOrientation = ScreenOrientation.Landscape; break;
                    case SurfaceOrientation.Rotation180: RequestedOrientation = ScreenOrientation.ReversePortrait; break;
                    case SurfaceOrientation.Rotation270: RequestedOrientation = ScreenOrientation.ReverseLandscape; break;
                }
        }

        private bool CheckLandscape(global::Android.Content.Res.Orientation orientation, SurfaceOrientation rotation)
        {
            return (orientation == global::Android.Content.Res.Orientation.Landscape) && ((rotation == SurfaceOrientation.Rotation0) || (rotation == SurfaceOrientation.Rotation180));
        }

        private bool CheckPortrait(global::Android.Content.Res.Orientation orientation, SurfaceOrientation rotation)
        {
            return (orientation == global::Android.Content.Res.Orientation.Portrait) && ((rotation == SurfaceOrientation.Rotation90) || (rotation == SurfaceOrientation.Rotation270));
        }

        /// <summary>
        /// Serves both as the stop-recording action and as pause for playback, because the same
        /// stop button is shown in both states.
        /// </summary>
        private void Stop()
        {
            if (isRecording)
            {
                if (recorder != null)
                {
                    try
                    {
                        recorder.Stop();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(new LoggerParams().WithMessage("Unable to stop MediaRecorder").WithExcpetion(ex));
                        // After a failed stop the recording is treated as unusable, and the screen
                        // goes back to the record state instead of offering Done.
                        HandleStopRecorderError();
                        return;
                    }
                }
                try
                {
                    // Reconnect takes back the camera the MediaRecorder was using, so that preview
                    // and later Lock calls work.
                    camera.Reconnect();
                }
                catch (Exception ex)
                {
                    Logger.Error(new LoggerParams().WithMessage("Unable to Reconnect camera").WithExcpetion(ex));
                }

                isRecording = false;

                StopRecording();
            }
            else
            {
                if (isPlaying)
                    PausePlaying();
            }
        }

        /// <summary>
        /// Resets the UI to the pre-recording layout. StopTimer zeroes duration and startTime is
        /// set to now, so UpdateUI shows 00:00 and an empty progress bar.
        /// </summary>
        private void HandleStopRecorderError()
        {
            isRecording = false;

            recordButtonLayout.Visibility = ViewStates.Visible;
            stopButtonLayout.Visibility = ViewStates.Invisible;
            doneButtonLayout.Visibility = ViewStates.Invisible;
            videoView.Visibility = ViewStates.Gone;
            playButton.Visibility = ViewStates.Gone;
            FindViewById<View>(Resource.Id.cameraView).Visibility = ViewStates.Visible;
            StopTimer();

            this.videoView.StopPlayback();
            startTime = DateTime.UtcNow;
            UpdateUI();
        }

        private void StopRecording()
        {
            StopTimer();

            stopButtonLayout.Visibility = ViewStates.Invisible;
            doneButtonLayout.Visibility = ViewStates.Visible;
            playButton.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Leaves playback and returns to the camera view, then records again into the same
        /// MediaFile.
        /// </summary>
        private void Retake()
        {
            videoView.StopPlayback();
            isPlaying = false;
            FindViewById<View>(Resource.Id.cameraView).Visibility = ViewStates.Visible;
            videoView.Visibility = ViewStates.Gone;
            durationTextView.Text = "00:00";
            doneButtonLayout.Visibility = ViewStates.Gone;

            Record();
        }

        /// <summary>
        /// Hands the recorded file to the caller. The recorder and camera are released here because
        /// Finish follows directly.
        /// </summary>
        private void Done()
        {
            pickedRecordedVideo = true;

            videoView.StopPlayback();

            if (recorder != null)
            {
                recorder.Release();
            }

            isPreviewRunning = false;

            if (camera != null)
            {
                camera.Release();
            }

            var returnIntent = new Intent();
            returnIntent.PutExtra(ExtraFilePathId, MediaFile.AbsolutePath);
            SetResult(global::Android.App.Result.Ok, returnIntent);
            Finish();
        }

        /// <summary>
        /// Releases the recorder, stops counting and deletes the output file, then reports
        /// Canceled. It also runs from ManageOnDestroy whenever Done was not used.
        /// </summary>
        private void Cancel()
        {
            videoView.StopPlayback();

            if (recorder != null)
            {
                recorder.Release();
                recorder.Dispose();
                recorder = null;
            }

            CancelCounting();

            MediaFile.Delete();

            SetResult(global::Android.App.Result.Canceled);
            Finish();
        }

        /// <summary>
        /// isPlaying stays true while playback is paused, so a second press resumes instead of
        /// reloading the file.
        /// </summary>
        private void Play()
        {
            if (!isPlaying)
                StartPlaying();
            else
                ResumePlaying();
        }

        private void StartPlaying()
        {
            try
            {
                videoView.Visibility = ViewStates.Visible;
                videoView.SetVideoPath(MediaFile.AbsolutePath);
                isPlaying = true;

                doneButtonLayout.Visibility = ViewStates.Gone;
                recordButtonLayout.Visibility = ViewStates.Gone;
                stopButtonLayout.Visibility = ViewStates.Visible;
                playButton.Visibility = ViewStates.Gone;

                StartTimer();
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Unable to Play video").WithExcpetion(ex));
            }
        }

        private void ResumePlaying()
        {
            videoView.Start();

            doneButtonLayout.Visibility = ViewStates.Gone;
            playButton.Visibility = ViewStates.Gone;
            stopButtonLayout.Visibility = ViewStates.Visible;

            ResumeTimer();
        }

        private void PausePlaying()
        {
            videoView.Pause();

            doneButtonLayout.Visibility = ViewStates.Visible;
            stopButtonLayout.Visibility = ViewStates.Gone;
            playButton.Visibility = ViewStates.Visible;

            PauseTimer();
        }

        private void PlayCompleted()
        {
            StopTimer();
            videoView.StopPlayback();

            isPlaying = false;

            stopButtonLayout.Visibility = ViewStates.Invisible;
            doneButtonLayout.Visibility = ViewStates.Visible;
            playButton.Visibility = ViewStates.Visible;
        }

        #endregion Video Recording And Playing

        #region Timer

        /// <summary>
        /// Must run before MediaFile is created, since it sets both fileHelper and MediaDir.
        /// </summary>
        private void CreateDirectoryForPictures()
        {
            fileHelper = DiContainer.Default.Resolve<IFileSystemAndroidHelper>();
            MediaDir = fileHelper.CreateDirectoryForPictures();
        }

        /// <summary>
        /// A new start discards any earlier pause total. Example: if 12 s had been played, paused
        /// and then restarted, the label counts from 00:00 again.
        /// </summary>
        private async void StartTimer()
        {
            startTime = DateTime.UtcNow;
            duration = TimeSpan.Zero;
            await StartCountTime();
        }

        /// <summary>
        /// Banks the time since the last start or resume. Example: 12 s of playback followed by a
        /// pause gives duration 12 s, and after a resume the label continues from 00:12.
        /// </summary>
        private void PauseTimer()
        {
            duration += DateTime.UtcNow - startTime;
            CancelCounting();
        }

        private void StopTimer()
        {
            duration = TimeSpan.Zero;
            CancelCounting();
        }

        private async void ResumeTimer()
        {
            startTime = DateTime.UtcNow;
            await StartCountTime();
        }

        private void CancelCounting()
        {
            if (tokenSource != null)
                tokenSource.Cancel();
        }

        /// <summary>
        /// Refreshes the label every half second until 61 whole seconds have passed since
        /// startTime, then runs the maximum-time handler. The int cast keeps 60.9 s inside the
        /// loop. The limit counts from the latest start or resume only, not from the banked
        /// duration. Cancelling the token ends the delay with OperationCanceledException, which
        /// only hides the stop layout.
        /// </summary>
        private async Task StartCountTime()
        {
            try
            {
                if (tokenSource != null)
                {
                    // The previous source is disposed before the replacement is made, so each loop
                    // waits on its own token.
                    tokenSource.Dispose();
                    tokenSource = null;
                }

                tokenSource = new CancellationTokenSource();
                while ((int)(DateTime.UtcNow - startTime).TotalSeconds <= 60)
                {
                    UpdateUI();

                    await Task.Delay(TimeSpan.FromMilliseconds(500), tokenSource.Token);
                }

                HandlerMaxTimeReached();
            }
            catch (OperationCanceledException)
            {
                stopButtonLayout.Visibility = ViewStates.Invisible;
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Unable to update time counter").WithExcpetion(ex));
            }
        }

        /// <summary>
        /// Mirrors the recording branch of Stop for the moment the counting loop runs out: it stops
        /// the recorder, reconnects the camera and shows the done layout.
        /// </summary>
        private void HandlerMaxTimeReached()
        {
            try
            {
                if (recorder != null)
                {
                    recorder.Stop();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Unable to Stop MediaRecorder").WithExcpetion(ex));
                HandleStopRecorderError();
            }

            try
            {
                if (camera != null)
                {
                    camera.Reconnect();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Unable to Reconnect Camera").WithExcpetion(ex));
            }

            isRecording = false;
            StopRecording();
        }

        #region Timer Cancelling

        private void UpdateUI()
        {
            // Elapsed time is the banked duration plus the time since startTime. Minutes and
            // Seconds are components, so 75 s shows as 01:15 and sets the progress to 75.
            var timeSpentInSeconds = duration + (DateTime.UtcNow - startTime);
            var text = FormatTime(timeSpentInSeconds.Minutes) + ":" + FormatTime(timeSpentInSeconds.Seconds);
            durationTextView.Text = text;
            progressBar.Progress = (int)timeSpentInSeconds.TotalSeconds;
        }

        private string FormatTime(int time)
        {
            // Pads to two digits: 7 becomes "07" and 12 stays "12".
            return (time < 10 ? "0" : "") + time;
        }

        #endregion Timer Canceling

        #endregion Timer

        #region IOnGestureListener - Zoom

        public bool OnDown(MotionEvent e)
        {
            return true;
        }

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            return false;
        }

        public void OnLongPress(MotionEvent e)
        {
        }

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            return false;
        }

        public void OnShowPress(MotionEvent e)
        {
        }

        public bool OnSingleTapUp(MotionEvent e)
        {
            return false;
        }

        /// <summary>
        /// Finger spacing at the previous pinch event, the baseline HandleZoom compares against.
        /// </summary>
        float mDist = 0;

        /// <summary>
        /// Only multi-finger Move events change zoom, and only when the camera supports it;
        /// autofocus is cancelled first. Whenever a camera and its parameters are present, the
        /// event is reported as handled.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (camera == null)
                return false;

            Camera.Parameters parameters = camera.GetParameters();

            if (parameters == null)
                return false;

            if (e.PointerCount > 1)
            {
                switch (e.Action)
                {
                    case MotionEventActions.Down:
                        break;
                    case MotionEventActions.Up:
                        break;
                    case MotionEventActions.Move:
                        if (parameters.IsZoomSupported)
                        {
                            camera.CancelAutoFocus();
                            HandleZoom(e, parameters);
                        }
                        break;
                    case MotionEventActions.Pointer1Up:
                        break;
                    case MotionEventActions.Pointer2Down:
                        break;
                    case MotionEventActions.Pointer2Up:
                        break;
                    case MotionEventActions.Pointer1Down:
                        {
                            // Records the spacing when this pointer-down action arrives, so the
                            // first move compares against it.
                            mDist = GetFingerSpacing(e);
                        }
                        break;
                    default:
                        break;
                }
            }

            return true;
        }

        private float GetFingerSpacing(MotionEvent e)
        {
            // Straight-line distance between the first two pointers; a 30 px horizontal and 40 px
            // vertical gap gives 50.
            double x = e.GetX(0) - e.GetX(1);
            double y = e.GetY(0) - e.GetY(1);
            return (float)Java.Lang.Math.Sqrt(x * x + y * y);
        }

        /// <summary>
        /// Steps zoom by one level per move event, up when the fingers spread and down when they
        /// close, within 0 to MaxZoom. Example: zoom 3 of 10 with spacing growing from 200 to 210
        /// becomes 4. The new spacing becomes the next baseline.
        /// </summary>
        void HandleZoom(MotionEvent e, Camera.Parameters parameters)
        {
            int maxZoom = parameters.MaxZoom;
            int zoom = parameters.Zoom;
            float newDist = GetFingerSpacing(e);
            if (newDist > mDist)
            {
                if (zoom < maxZoom)
                    zoom++;
            }
            else if (newDist < mDist)
            {
                if (zoom > 0)
                    zoom--;
            }
            mDist = newDist;
            parameters.Zoom = zoom;
            camera.SetParameters(parameters);
        }

        #endregion IOnGestureListener - Zoom

        protected override void ManageThemeChange()
        {
        }

        /// <summary>
        /// Selects whether SetupOrientation applies its result to the camera preview or to the
        /// recorder's orientation hint.
        /// </summary>
        private enum Type
        {
            Camera,
            MediaRecorder
        }
    }
}
