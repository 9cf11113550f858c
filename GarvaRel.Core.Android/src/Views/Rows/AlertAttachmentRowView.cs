/*
 * Shows one attachment row of an alert's details: a divider for every row but the first, the file
 * name, a thumbnail, a video marker and the size in KB. The thumbnail and size load
 * asynchronously. Before each late update, the row's Tag is compared with the media id being
 * loaded, so a result for a row that has since been rebound to other media is dropped. A tap sends
 * photo, video, other and downloadable types to MediaDelegate along with the whole attachment
 * list, and opens anything else through ActionController.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;

using AndroidX.Core.Content;

using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Media;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views.EventDetailsViews;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.Event;
using GarvaRel.Shared.Model.Event.EventDataSource;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.CellsViewModel;
using Shared.Model.GeoJson;
using Java.Lang;
using Plugin.CurrentActivity;
using GarvaRel.Core.Android.Source.Interface;

namespace GarvaRel.Core.Android.Source.Views.Rows
{
    public class AlertAttachmentRowView : LinearLayout
    {
        private AlertAttachmentViewModel viewModel;
        private View attachmentDivider; 
        private RelativeLayout attachmentContainer;
        private ImageView attachmentImage;
        private ImageView filmstripImage;
        private AHTextView attachmentName;
        private AHTextView attachmentSize;
        private ProgressBar spinner;
        /// <summary>
        /// Thumbnail id of the last Populate call; a repeat call with the same id returns without
        /// reloading.
        /// </summary>
        private string id;
        /// <summary>
        /// Dp values turned into pixels once, for thumbnail padding.
        /// </summary>
        private int onePixelPadding;
        private int fivePixelPadding;

        [Com.Google.Android.Material.Internal.Preserve()]
        public IMediaPresenter MediaDelegate { get; set; }
        private Action onOpenThumbnailClick { get; set; }

        /// <summary>
        /// Taps do something only when this is an AlertDetailsDataSource with a non-null attachment
        /// list.
        /// </summary>
        [Com.Google.Android.Material.Internal.Preserve()]
        public EventBaseDataSource DataSource { get; set; }

        public AlertAttachmentRowView(Context context) : base(context)
        {
            Initialize();
        }

        public AlertAttachmentRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public AlertAttachmentRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            LayoutInflater.From(Context).Inflate(Resource.Layout.view_alert_attachment_row, this, true);

            onePixelPadding = (int)UtilsHelper.ConvertDpToPixel(Context, 1);
            fivePixelPadding = (int)UtilsHelper.ConvertDpToPixel(Context, 5);

            attachmentDivider = FindViewById<View>(Resource.Id.attachmentDivider);
            attachmentContainer = FindViewById<RelativeLayout>(Resource.Id.attachmentContainer);
            attachmentImage = FindViewById<ImageView>(Resource.Id.attachmentImage);
            filmstripImage = FindViewById<ImageView>(Resource.Id.filmImage);
            attachmentName = FindViewById<AHTextView>(Resource.Id.attachmentName); 
            attachmentSize = FindViewById<AHTextView>(Resource.Id.attachmentSize);
            // Starts empty so a row shows no size until one has been found.
            attachmentSize.Text = "";
            spinner = FindViewById<ProgressBar>(Resource.Id.spinner);

            attachmentContainer.Click += (s, e) => 
            {
                DidTapThumbnail();
            };
        }

        /// <summary>
        /// The model must be an AlertAttachmentViewModel; any other type casts to null and reading
        /// Position then throws. The row at position 0 hides its divider.
        /// </summary>
        public async void UpdateView(DetailsRowDescriptor model)
        {
            viewModel = (model as AlertAttachmentViewModel);

            attachmentDivider.Visibility = viewModel.Position == 0 ? ViewStates.Gone : ViewStates.Visible;

            if (viewModel.AttachmentFromAlert != null)
            {
                await UpdateAlertAttachment();
            }
        }

        /// <summary>
        /// The name doubles as the thumbnail's content description. Populate is not awaited, so the
        /// thumbnail loads while the size is found.
        /// </summary>
        private async Task UpdateAlertAttachment()
        {
            attachmentName.Text = viewModel.AttachmentFromAlert.MainFileName;
            attachmentImage.ContentDescription = viewModel.AttachmentFromAlert.MainFileName;

            var mediaType = viewModel.AttachmentFromAlert.MainMimeType.ToMediaType();
            filmstripImage.Visibility = mediaType == MediaType.Video ? ViewStates.Visible : ViewStates.Invisible;
            Populate(mediaType, viewModel.AttachmentFromAlert.MainMediaId, viewModel.AttachmentFromAlert.MainFileName);

            try
            {
                if (Tag.Equals(viewModel.AttachmentFromAlert.MainMediaId))
                {
                    // When a local file name is recorded, the stored size is shown; otherwise the
                    // size is read from the file.
                    if (!string.IsNullOrEmpty(viewModel.AttachmentFromAlert.MainFileNameLocal))
                    {
                        attachmentSize.Text = $"{viewModel.AttachmentFromAlert.MainMediaFileSize} KB";
                    }
                    else
                    {
                        // The media id is captured before the await, so the Tag check after it
                        // rejects a row that was rebound in the meantime.
                        var mediaId = viewModel.AttachmentFromAlert.MainMediaId;
                        var size = await GetFileSize();
                        if (Tag.Equals(mediaId))
                        {
                            attachmentSize.Text = $"{size} KB";
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Logger.Error("Failed to calculate alert attachment file size: " + e.Message);
            }
        }

        /// <summary>
        /// Sets a primary-colour placeholder with 1dp padding first. Photo, Video and Other load a
        /// bitmap from the thumbnail file; any other type uses a bundled drawable instead.
        /// </summary>
        public async void Populate(MediaType mediaType, string thumbnailId, string fileName)
        {

            if (id == thumbnailId)
            {
                return;
            }
            id = thumbnailId;

            StartSpinner();
            try
            {
                attachmentImage.SetPadding(onePixelPadding, onePixelPadding, onePixelPadding, onePixelPadding);
                attachmentImage.SetImageResource(Resource.Color.colorPrimary);

                if (mediaType == MediaType.Photo || mediaType == MediaType.Video || mediaType == MediaType.Other)
                {
                    attachmentImage.SetScaleType(ImageView.ScaleType.CenterCrop);

                    var fileHelper = GarvaRel.Shared.Utils.DiContainer.Default.Resolve<IFileSystemAndroidHelper>();
                    // ConfigureAwait(false) can resume off the UI thread, which is why the bitmap
                    // is applied through RunOnUiThread.
                    var filePath = await viewModel.GetThumbnailFileNameAsync().ConfigureAwait(false);

                    if (!string.IsNullOrEmpty(filePath))
                    {
                        var bitmap = await fileHelper.LoadBitmapAsync(filePath).ConfigureAwait(false);
                        StopSpinner();
                        (Context as global::Android.App.Activity).RunOnUiThread(() =>
                        {
                            if (Tag.Equals(thumbnailId))
                            {
                                attachmentImage.SetImageBitmap(bitmap);
                            }
                        });
                    }
                }
                else
                {
                    attachmentImage.SetScaleType(ImageView.ScaleType.FitCenter);
                   
                    // This local id hides the field within this branch. The ".png" suffix is
                    // removed to get a resource name, for example "name.png" becomes "name".
                    // GetIdentifier returns 0 when no drawable has that name, and the placeholder
                    // then stays.
                    var id = this.Resources.GetIdentifier(GeoJsonHelper.GetThumbnailImage(fileName).Replace(".png", ""), "drawable", Context.PackageName);
                    if(id != 0)
                    {
                        var drawable = ContextCompat.GetDrawable(Context, id);
                        StopSpinner();
                        (Context as global::Android.App.Activity).RunOnUiThread(() =>
                        {
                            // Icons get 5dp top and bottom padding so they are inset more than
                            // photo thumbnails.
                            attachmentImage.SetPadding(onePixelPadding, fivePixelPadding, onePixelPadding, fivePixelPadding);
                            if (Tag.Equals(thumbnailId))
                            {
                                attachmentImage.SetImageDrawable(drawable);
                            }
                        });
                    }
                }
            }
            catch (System.Exception e)
            {
                Logger.Error("Failed to display thumbnail: " + e.Message);
            }
            finally
            {
                // Hides the spinner on every path, including an empty thumbnail path and a thrown
                // exception.
                StopSpinner();
            }
        }

        /// <summary>
        /// Returns 0 when there is no file name or anything throws. UpdateAlertAttachment shows
        /// that 0 as "0 KB".
        /// </summary>
        private async Task<long> GetFileSize()
        {
            try
            {
                var fileHelper = GarvaRel.Shared.Utils.DiContainer.Default.Resolve<IFileSystemAndroidHelper>();
                var filePath = await viewModel.GetFileNameAsync().ConfigureAwait(false);
                if (!string.IsNullOrEmpty(filePath))
                {
                    return fileHelper.GetFileSize(filePath);
                }
            }
            catch(System.Exception e)
            {
                Logger.Error("File not found : " + e.Message + e);
            }
            return 0;
        }

        /// <summary>
        /// Context must be an Activity; the visibility change is posted to its UI thread.
        /// </summary>
        private void StartSpinner()
        {
            (Context as global::Android.App.Activity).RunOnUiThread(() =>
            {
                spinner.Visibility = ViewStates.Visible;
            });
        }

        private void StopSpinner()
        {
            (Context as global::Android.App.Activity).RunOnUiThread(() =>
            {
                spinner.Visibility = ViewStates.Invisible;
            });
        }


        private void DidTapThumbnail()
        {
            if (DataSource != null && DataSource is AlertDetailsDataSource)
            {
                var alertDataSource = DataSource as AlertDetailsDataSource;
                if (alertDataSource.AttachmentList != null)
                {
                    OpenAlertAttachment(alertDataSource.AttachmentList);
                }
            }
        }

        /// <summary>
        /// The list is indexed by the row's Position, so the data source's list must be in row
        /// order. The file-name-aware ToMediaType overload is used for the downloadable check and
        /// for the types sent on. The four lists run in parallel in list order, and Position tells
        /// the presenter where to start. Nothing happens when MediaDelegate is null.
        /// </summary>
        private void OpenAlertAttachment(List<AlertAttachmentFile> attachmentList)
        {
            var attachment = attachmentList[viewModel.Position];
            if (attachment.MainMimeType.ToMediaType() == MediaType.Photo || attachment.MainMimeType.ToMediaType() == MediaType.Video ||
                attachment.MainMimeType.ToMediaType() == MediaType.Other || viewModel.IsDownloadableFileType(attachment.MainMimeType.ToMediaType(attachment.MainFileName)))
            {
                if (MediaDelegate != null)
                {
                    var MainMediaId = new List<string>();
                    var ThumbnailId = new List<string>();
                    var MainType = new List<string>();
                    var MainFileName = new List<string>();
                    foreach (var file in attachmentList)
                    {
                        MainMediaId.Add(file.MainMediaId);
                        ThumbnailId.Add(file.ThumbnailId);
                        MainType.Add(file.MainMimeType.ToMediaType(file.MainFileName).ToString());
                        MainFileName.Add(file.MainFileName);
                    }
                    MediaDelegate.PresentAlertAttachment(MainMediaId, ThumbnailId, MainType, MainFileName, viewModel.Position, attachment.AlertRemoteId , attachment.OrganizationId);
                }
            }
            else
            {
                ActionController.OpenAttachmentFile((global::Android.App.Activity)Context, attachment.OrganizationId, attachment.AlertRemoteId, attachment.MainMediaId);
            }
        }
    }
}
