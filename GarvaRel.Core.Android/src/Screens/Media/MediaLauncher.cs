using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using AndroidX.Core.Content;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Widget;

namespace GarvaRel.Core.Android.Source.Screens.Media
{
    /// <summary>
    /// LAUNCHER TO SEND INTENT AND GET MEDIA PHOTO/VIDEO
    /// </summary>
    public class MediaLauncher
    {
        /// <summary>
        /// Our Enum for Picker Ids
        /// </summary>
        public enum MediaId
        {
            PickPhotoId = 1000,
            PickVideoId = 1001,
            TakePhotoId = 1002,
            TakeVideoId = 1003,
            VideoCroppedId = 1004
        }
        /// <summary>
        /// To store our video file path (optional)
        /// </summary>
        public const string VideoPathKey = "IntentVideoPath";
        /// <summary>
        /// To store our Image file name (optional)
        /// </summary>
        public const string PhotoPathKey = "IntentPhotoPath";

        /// <summary>
        /// Maximum file size (50 MB)
        /// </summary>
        const int MaxFileSize = 50 * 1024 * 1024;

        const int minLength = 5;

        readonly Activity activity;
        /// <summary>
        /// The media file (in case of Photo)
        /// </summary>
        public Java.IO.File MediaFile;
        /// <summary>
        /// Our Directory
        /// </summary>
        public Java.IO.File MediaDir;

        /// <summary>
        /// Media helper object for file operations
        /// </summary>
        IFileSystemAndroidHelper FileHelper;

        /// <summary>
        /// The camera permission status.
        /// </summary>
        private MarshmallowPermission.PermissionStatus statusCamera;
        /// <summary>
        /// The storage permission status.
        /// </summary>
        private MarshmallowPermission.PermissionStatus statusStorage;
        /// <summary>
        /// The microphone permission status.
        /// </summary>
        private MarshmallowPermission.PermissionStatus statusMicrophone;
        /// <summary>
        /// The unsupported toast.
        /// </summary>
        private Toast unsupportedToast;

        /// <summary>
        /// Initializes a new instance of the <see cref="MediaLauncher"/> class.
        /// </summary>
        /// <param name="activity">The activity.</param>
        public MediaLauncher(Activity activity)
        {
            this.activity = activity;
            FileHelper = DiContainer.Default.Resolve<IFileSystemAndroidHelper>();
        }
        /// <summary>
        /// PICK PHOTO FROM GALLERY
        /// </summary>
        public void PickPhotoFromGallery()
        {
            Intent intent = new Intent();
            intent.SetType("image/*");
            intent.SetAction(Intent.ActionGetContent);
            intent.AddCategory(Intent.CategoryOpenable);
            intent.PutExtra(Intent.ExtraLocalOnly, true);
            activity.StartActivityForResult(Intent.CreateChooser(intent, Res.strings.select_photo_source), (int)MediaId.PickPhotoId);
        }

        /// <summary>
        /// CREATE OUR DIRECTORY
        /// </summary>
        void CreateDirectoryForPictures()
        {
            MediaDir = FileHelper.CreateDirectoryForPictures();
        }
        /// <summary>
        /// CHECK FOR CAMERA APPLICATION
        /// </summary>
        bool IsThereAnAppToTakePictures()
        {
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            IList<ResolveInfo> availableActivities = Application.Context.PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
            if (availableActivities != null && availableActivities.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// TAKE A PICTURE
        /// </summary>
        public void TakeAPicture()
        {
            if (IsThereAnAppToTakePictures())
            {
                CreateDirectoryForPictures();
                Intent intent = new Intent(MediaStore.ActionImageCapture);
                MediaFile = new Java.IO.File(MediaDir, String.Format("garvarel_{0}.jpg", Guid.NewGuid()));
                if ((int)Build.VERSION.SdkInt >= 24)
                {
                    string applicationPackageName = activity.ApplicationContext.PackageName + ".files";
                    var photoUri = FileProvider.GetUriForFile(activity.ApplicationContext, applicationPackageName, MediaFile);
                    intent.PutExtra(MediaStore.ExtraOutput, photoUri);
                    intent.AddFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.NewDocument);
                }
                else
                {
                    intent.PutExtra(MediaStore.ExtraOutput, global::Android.Net.Uri.FromFile(MediaFile));
                }
                activity.StartActivityForResult(intent, (int)MediaId.TakePhotoId);
            }
        }
        /// <summary>
        /// TAKE A VIDEO
        /// </summary>
        public void TakeAVideo()
        {
            if (IsThereAnAppToTakePictures())
            {
                activity.StartActivityForResult(new Intent(activity, typeof(VideoRecorderActivity)), (int)MediaId.TakeVideoId);
            }
        }

        /// <summary>
        /// Validates the video file size.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public void ValidateVideoSize(string filePath)
        {
            FileInfo fileInfo = new FileInfo(filePath);
            fileInfo.ValidateVideoSize();
        }
        /// <summary>
        /// PROCESS OUR RESULT
        /// </summary>
        public async Task<ReportMediaInfo> OnActivityResult(int requestCode, Intent data, Organization organization)
        {
            string securePath = string.Empty;
            Logger.Info("OnActivityResult ");
            string filePath = string.Empty;
            CreateDirectoryForPictures();
            var processingInfo = new ProcessingInfo(organization.VideoQuality);
            MediaSource source;
            MediaType type;

            switch (requestCode)
            {
                // Picked From Gallery
                case (int)MediaId.PickPhotoId:
                    {
                        source = MediaSource.Gallery;
                        type = MediaType.Photo;
                        var contentUri = await MediaUtils.AcquireFileNameFromUriAsync(activity, data.Data, data.Type);
                        Logger.Verbose("Image path from gallery is: " + contentUri);
                        if (FileHelper.IsFileInSecuredContainer())
                        {
                            var filePathInSecureContainer = FileHelper.SaveFileInSecureContainer(contentUri, type);
                            filePath = await MediaUtils.CompressNSaveImageAsync(filePathInSecureContainer, filePathInSecureContainer);
                        }
                        else
                        {
                            MediaFile = new Java.IO.File(MediaDir, String.Format("garvarel_{0}.jpg", Guid.NewGuid()));
                            filePath = await MediaUtils.CompressNSaveImageAsync(contentUri, MediaFile.AbsolutePath);
                        }
                        securePath = filePath;
                        break;
                    }
                // Picked From Gallery
                case (int)MediaId.PickVideoId:
                case (int)MediaId.VideoCroppedId:
                    {
                        source = MediaSource.Gallery;
                        type = MediaType.Video;
                        filePath = await MediaUtils.AcquireFileNameFromUriAsync(activity, data.Data, data.Type);
                        ValidateVideoSize(filePath);

                        Logger.Verbose("Video path from gallery is: " + filePath);
                        if (FileHelper.IsFileInSecuredContainer())
                        {
                            securePath = FileHelper.SaveFileInSecureContainer(filePath, type);
                        }
                        //any edited video will have type as local, uri as content on 
                        //and the start and end timings should be filled in the processing info

                        processingInfo.StartTime = TimeSpan.FromMilliseconds(data.GetIntExtra("StartTimeMs", (int)TimeSpan.Zero.TotalMilliseconds));
                        processingInfo.EndTime = TimeSpan.FromMilliseconds(data.GetIntExtra("EndTimeMs", (int)TimeSpan.Zero.TotalMilliseconds));
                        break;
                    }
                // Took Photo
                case (int)MediaId.TakePhotoId:
                    {
                        source = MediaSource.Camera;
                        type = MediaType.Photo;
                        if (FileHelper.IsFileInSecuredContainer())
                        {
                            var filePathInSecureContainer = FileHelper.SaveFileInSecureContainer(MediaFile.AbsolutePath, type);
                            filePath = await MediaUtils.CompressNSaveImageAsync(filePathInSecureContainer, filePathInSecureContainer);
                            securePath = filePath;
                            ValidateImageSize(filePath);
                            MediaFile.Delete();
                        }
                        else
                        {
                            Logger.Verbose("Save image in gallery on following path: " + MediaFile.AbsolutePath);
                            MediaScannerConnection.ScanFile(this.activity, new string[] { MediaFile.AbsolutePath }, null, null);
                            filePath = await MediaUtils.CompressNSaveImageAsync(MediaFile.AbsolutePath, MediaFile.AbsolutePath);
                            ValidateImageSize(filePath);
                        }
                        break;
                    }
                // Took Video
                case (int)MediaId.TakeVideoId:
                    {
                        var extraOutput = data.GetStringExtra("ExtraFilePathId");
                        source = MediaSource.Camera;
                        type = MediaType.Video;
                        filePath = extraOutput;
                        if (FileHelper.IsFileInSecuredContainer())
                        {
                            var filePathInSecureContainer = FileHelper.SaveFileInSecureContainer(filePath, type);
                            securePath = filePathInSecureContainer;
                        }
                        else
                        {
                            MediaScannerConnection.ScanFile(this.activity, new string[] { "file://" + filePath }, null, null);
                        }
                        break;
                    }

                default:
                    return null;
            }

            var mediaInfo = new ReportMediaInfo(source, type, filePath, MediaUtils.GetMimeType(filePath))
            {
                ProcessingInfo = processingInfo
            };
            mediaInfo.GDPath = securePath;
            return mediaInfo;
        }
        /// <summary>
        /// Validate the image size of embedded photos size should be less than or equal to 10MB
        /// </summary>
        /// <param name="filePath">The path.</param>
        void ValidateImageSize(string filePath)
        {
            FileHelper.ValidateVideoSize(filePath, 10L * 1024 * 1024);
        }

        /// <summary>
        /// START LAUNCHER ACCORDING TO MEDIA ID
        /// </summary>
        /// <param name="id"></param>
        async void StartMedia(MediaId id)
        {
            switch (id)
            {
                // Pick Photo From Gallery
                case MediaId.PickPhotoId:
                    {
                        if ((int)Build.VERSION.SdkInt >= 33)
                        {
                            this.statusStorage = await ((BaseActivity)this.activity).GetAppPermissionAsync(MarshmallowPermission.Permission.ReadImages, 
                                MarshmallowPermission.BBCustomActionType.MediaPhotoVideo);
                        }
                        else
                        {
                            this.statusStorage = await ((BaseActivity)this.activity).GetAppPermissionAsync(MarshmallowPermission.Permission.Storage,
                                MarshmallowPermission.BBCustomActionType.MediaPhotoVideo);
                        }
                        if (this.statusStorage.Equals(MarshmallowPermission.PermissionStatus.Granted))
                        {
                            this.PickPhotoFromGallery();
                        }
                        break;
                    }
                // Pick Video From Gallery
                case MediaId.PickVideoId:
                    {
                        if ((int)Build.VERSION.SdkInt >= 33)
                        {
                            this.statusStorage = await ((BaseActivity)this.activity).GetAppPermissionAsync(MarshmallowPermission.Permission.ReadVideo, 
                                MarshmallowPermission.BBCustomActionType.MediaPhotoVideo);
                        }
                        else
                        {
                            this.statusStorage = await ((BaseActivity)this.activity).GetAppPermissionAsync(MarshmallowPermission.Permission.Storage,
                                MarshmallowPermission.BBCustomActionType.MediaPhotoVideo);
                        }
                        if (this.statusStorage.Equals(MarshmallowPermission.PermissionStatus.Granted))
                        {
                            this.PickVideoFromGallery();                            
                        }
                        break;
                    }
                // Take Photo
                case MediaId.TakePhotoId:
                    {
                        this.statusCamera = await ((BaseActivity)this.activity).GetAppPermissionAsync(MarshmallowPermission.Permission.Camera, 
                            MarshmallowPermission.BBCustomActionType.MediaPhotoVideo);
                        if (this.statusCamera.Equals(MarshmallowPermission.PermissionStatus.Granted))
                        {
                            this.TakeAPicture();
                        }
                        break;
                    }
                // Take Video
                case MediaId.TakeVideoId:
                    {
                        this.statusCamera = await ((BaseActivity)this.activity).GetAppPermissionAsync(MarshmallowPermission.Permission.Camera, 
                            MarshmallowPermission.BBCustomActionType.MediaPhotoVideo);
                        if (this.statusCamera.Equals(MarshmallowPermission.PermissionStatus.Granted))
                        {
                            this.statusMicrophone = await ((BaseActivity)this.activity).GetAppPermissionAsync(MarshmallowPermission.Permission.Microphone, 
                                MarshmallowPermission.BBCustomActionType.MediaPhotoVideo);
                            if (this.statusMicrophone.Equals(MarshmallowPermission.PermissionStatus.Granted))
                            {
                                this.TakeAVideo();
                            }
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// The Method to Add Video to the list of Events
        /// </summary>
        public void OpenAddVideo()
        {
            AHInfoDialogFragment dialogFragment = AHInfoDialogFragment.newInstance(true);
            dialogFragment.ShowTwoButtonDialog(activity, Res.strings.select_video_source, string.Empty, Res.strings.capture_video, Res.strings.existing_video,
                () => { StartMedia(MediaId.PickVideoId); }, true, () => { StartMedia(MediaId.TakeVideoId); }, null);
        }
        /// <summary>
        /// The Method to Add Photo to the list of Events
        /// </summary>
        public void OpenAddPhoto()
        {
            AHInfoDialogFragment dialogFragment = AHInfoDialogFragment.newInstance(true);
            dialogFragment.ShowTwoButtonDialog(activity, Res.strings.select_photo_source, string.Empty, Res.strings.capture_photo, Res.strings.existing_photo,
            () => { StartMedia(MediaId.PickPhotoId); }, true, () => { StartMedia(MediaId.TakePhotoId); }, null);
        }

        /// <summary>
        /// PICK VIDEO FROM GALLERY
        /// </summary>
        public void PickVideoFromGallery()
        {
            Intent intent = new Intent();
            intent.SetType("video/*");
            intent.SetAction(Intent.ActionGetContent);
            intent.AddCategory(Intent.CategoryOpenable);
            intent.PutExtra(Intent.ExtraLocalOnly, true);
            intent.PutExtra(Intent.ExtraSizeLimit, MaxFileSize);
            activity.StartActivityForResult(intent, (int)MediaId.PickVideoId);
        }

        /// <summary>
        /// The Method to Launch Activity for Media type selection
        /// </summary>
        /// <param name="itemIndex">Index of the item clicked in the media items gallery list</param>
        /// <param name="mediaIdList">List of media ids available</param>
        /// <param name="eventId">The Event ID Of which Images we are supposed to Show</param>
        /// <param name="eventType">The EVent Type From which the request to see media came</param>
        public static void ActivityMediaLauncher(global::Android.Content.Context activity, int itemIndex, List<string> mediaIdList, int eventId = -1, EventType eventType = 0)
        {
            Intent mediaGalleryActivity = new Intent(activity, typeof(MediaGalleryActivity));
            mediaGalleryActivity.PutExtra("ExtraEventId", eventId);
            mediaGalleryActivity.PutExtra("ExtraEventType", (int)eventType);
            mediaGalleryActivity.PutExtra("ExtraPosition", itemIndex);
            mediaGalleryActivity.PutStringArrayListExtra("ExtraMediaList", mediaIdList);
            activity.StartActivity(mediaGalleryActivity);
        }

        /// <summary>
        /// The Method to Launch Activity for Media type selection
        /// </summary>
        /// <param name="itemIndex">Index of the item clicked in the media items gallery list</param>
        /// <param name="mediaIdList">List of media ids available</param>
        /// <param name="mediaThumbnailIdList">List of thumbnail ids available</param>
        /// <param name="mediaTypeList">List of media type ids available</param>
        /// <param name="mediaNameList">List of media name ids available</param>
        /// <param name="eventId">The Event ID Of which Images we are supposed to Show</param>
        /// <param name="eventType">The EVent Type From which the request to see media came</param>
        public static void ActivityMediaLauncher(global::Android.Content.Context activity, int itemIndex, List<string> mediaIdList, List<string> mediaThumbnailIdList, List<string> mediaTypeList, List<string> mediaNameList, int eventId = -1, EventType eventType = 0)
        {
            Intent mediaGalleryActivity = new Intent(activity, typeof(MediaGalleryActivity));
            mediaGalleryActivity.PutExtra("ExtraEventId", eventId);
            mediaGalleryActivity.PutExtra("ExtraEventType", (int)eventType);
            mediaGalleryActivity.PutExtra("ExtraPosition", itemIndex);
            mediaGalleryActivity.PutStringArrayListExtra("ExtraMediaList", mediaIdList);
            mediaGalleryActivity.PutStringArrayListExtra("ExtraMediaThumbnailList", mediaThumbnailIdList);            
            mediaGalleryActivity.PutStringArrayListExtra("ExtraMediaTypeList", mediaTypeList);
            mediaGalleryActivity.PutStringArrayListExtra("ExtraMediaNameList", mediaNameList);
            activity.StartActivity(mediaGalleryActivity);
        }
        /// <summary>
        /// The Method to Launch Activity for Attachment view from alert
        /// </summary>
        /// <param name="itemIndex">Index of the item clicked in the media items gallery list</param>
        /// <param name="mediaIdList">List of media ids available</param>
        /// <param name="mediaThumbnailIdList">List of thumbnail ids available</param>
        /// <param name="mediaTypeList">List of media type ids available</param>
        /// <param name="mediaNameList">List of media name ids available</param>
        /// <param name="eventId">The Event ID Of which Images we are supposed to Show</param>
        /// <param name="eventType">The EVent Type From which the request to see media came</param>
        public static void ActivityAttachmentLauncher(global::Android.Content.Context activity, int itemIndex, List<string> mediaIdList, List<string> mediaThumbnailIdList, List<string> mediaTypeList, List<string> mediaNameList, string remoteId,int orgId, int eventId = -1, EventType eventType = 0)
        {
            Intent mediaGalleryActivity = new Intent(activity, typeof(MediaGalleryActivity));
            mediaGalleryActivity.PutExtra("ExtraEventOrganizationId", orgId);
            mediaGalleryActivity.PutExtra("ExtraEventId", eventId);
            mediaGalleryActivity.PutExtra("ExtraEventType", (int)eventType);
            mediaGalleryActivity.PutExtra("ExtraAlertAttachmentKey", true);
            mediaGalleryActivity.PutExtra("ExtraPosition", itemIndex);
            mediaGalleryActivity.PutExtra("ExtraAlertRemoteIdKey", remoteId);
            mediaGalleryActivity.PutStringArrayListExtra("ExtraMediaList", mediaIdList);
            mediaGalleryActivity.PutStringArrayListExtra("ExtraMediaThumbnailList", mediaThumbnailIdList);
            mediaGalleryActivity.PutStringArrayListExtra("ExtraMediaTypeList", mediaTypeList);
            mediaGalleryActivity.PutStringArrayListExtra("ExtraMediaNameList", mediaNameList);
            activity.StartActivity(mediaGalleryActivity);
        }

        /// <summary>
        /// Shows the unsupported.
        /// </summary>
        void ShowUnsupported()
        {
            if (this.unsupportedToast != null)
            {
                this.unsupportedToast.Cancel();
                this.unsupportedToast.Dispose();
            }
            this.unsupportedToast = Toast.MakeText(activity, Res.strings.your_device_does_not_support, ToastLength.Long);
            this.unsupportedToast.Show();
        }
    }
}
