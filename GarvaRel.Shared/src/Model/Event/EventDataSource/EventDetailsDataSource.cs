/*
 * Builds the ordered list of row view models for an event's details screen, with one data source
 * class per kind of event. Each constructor stores the event in BaseEvent and appends rows to the
 * shared Rows list, starting with a header row; the later rows depend on the event's content. The
 * alert, report and emergency sources also fill side lists of attachments or media items, and
 * record each item's position on its row through Position or MediaIndex.
 * EventDetailsDataSourceFactory picks which one to build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarvaRel.Shared.Model.Event;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.CellsViewModel;
using GarvaRel.Shared.Utils;
using Shared.Model.GeoJson;
using static GarvaRel.Shared.ViewModel.CellsViewModel.DisclosureCellViewModel;
using Res;

namespace GarvaRel.Shared.Model.Event.EventDataSource
{
    /// <summary>
    /// Base for every details data source; Rows is a public field that starts empty, and subclasses
    /// append to it while they are being constructed.
    /// </summary>
    public abstract class EventBaseDataSource
    {
        public IEvent BaseEvent { get; set; }
        public List<DetailsRowDescriptor> Rows = new List<DetailsRowDescriptor>();
    }

    public class AlertDetailsDataSource : EventBaseDataSource
    {
        private readonly Model.Alert alert;

        public delegate void OpenUrl(string urlString);

        /// <summary>
        /// MapDisclosureAction and UrlDisclosureAction are only stored here; nothing in this class
        /// invokes them.
        /// </summary>
        public Action<int> MapDisclosureAction { get; set; }

        public OpenUrl UrlDisclosureAction { get; set; }

        /// <summary>
        /// Null unless the alert has at least one attachment. Otherwise it holds the filtered,
        /// type-sorted files, which may be empty if every file resolves to MediaType.Other.
        /// </summary>
        public List<AlertAttachmentFile> AttachmentList { get; private set; }

        /// <summary>
        /// Rows are appended in this order: header, category, body, reply, action button, map, URL,
        /// then attachments, each only when its condition holds. isAPIAvailable affects only the
        /// action button row.
        /// </summary>
        public AlertDetailsDataSource(IEvent ev, bool isAPIAvailable )
        {
            alert = ev as Alert;
            BaseEvent = ev;
            Rows.Add(new HeaderCellViewModel(BaseEvent));
            if (alert.Category != null)
            {
				Rows.Add(new CategoryCellViewModel { DescriptorEvent = BaseEvent });
			}

            if (string.IsNullOrEmpty(alert.Body) == false)
			{
				Rows.Add(new OneLinerCellViewModel { DescriptorEvent = ev });
			}

            if (alert.HasReplied)
            {
                Rows.Add(new EventReplyCellViewModel {DescriptorEvent = BaseEvent});
            }

            // The button row needs the API to be available and a personnel accountability event
            // whose target equals "opr" after ToLower, so "OPR" qualifies too.
            if (isAPIAvailable && alert as PersonnelAccountabilityEvent != null && (ev as PersonnelAccountabilityEvent).PersonnelAccountabilityInfo.Target.ToLower().Equals("opr"))
            {
                Rows.Add(new EventButtonCellViewModel { DescriptorEvent = BaseEvent });
            }

            if (alert.HasMap)
            {
                Rows.Add(new Shared.ViewModel.CellsViewModel.DisclosureCellViewModel
                {
                    DisclosureType = Shared.ViewModel.CellsViewModel.DisclosureCellViewModel.DisclosureRowType.Map,
                    DescriptorEvent = BaseEvent
                });
            }

            // Additional info normally adds a URL row, but a personnel accountability event
            // targeted at "opr" gets none; this is the same target test that enables the button
            // row above.
            if (alert.HasAdditionalInfo)
            {
                bool showUrlCell = true;

                if(alert as PersonnelAccountabilityEvent != null)
                {
                    if((ev as PersonnelAccountabilityEvent).PersonnelAccountabilityInfo.Target.ToLower().Equals("opr"))
                    {
                        showUrlCell = false;
                    }
                }

                if(showUrlCell)
                {
                    Rows.Add(new Shared.ViewModel.CellsViewModel.DisclosureCellViewModel
                    {
                        DisclosureType = Shared.ViewModel.CellsViewModel.DisclosureCellViewModel.DisclosureRowType.Url,
                        DescriptorEvent = BaseEvent
                    });
                }
            }

            // Attachment rows are built only for a non-empty list, so ConfigureAlertAttachment
            // reads AlertAttachments without a null check.
            if (alert.AlertAttachments != null && alert.AlertAttachments.Count > 0)
            {
                ConfigureAlertAttachment();
            }
        }
        /// <summary>
        /// Drops files whose media type resolves to Other, then adds a subtitle row showing the
        /// remaining count, followed by one row per file in sorted order.
        /// </summary>
        private void ConfigureAlertAttachment()
        {
            List<AlertAttachmentFile> attachments = alert.AlertAttachments.Where(a => (a.MainMimeType.ToMediaType(a.MainFileName) != MediaType.Other)).ToList();
            if (attachments != null)
            {
                AttachmentList = new List<AlertAttachmentFile>();
                var sortedAttachmentFiles = new List<AlertAttachmentFile>();
                if (attachments.Count > 0)
                {
                    var attachmentCount = string.Format(strings.attachments_count, attachments.Count);
                    Rows.Add(new SubTitleViewModel { SubTitle = attachmentCount, DescriptorEvent = BaseEvent });
                        
                    // Each key sorts true before false, giving photos, videos, audio, PDF,
                    // documents, Excel, text, XML, HTML, KML, then any other type. LINQ ordering
                    // is stable, so same-type files keep their original order; for example Pdf,
                    // Photo, Audio becomes Photo, Audio, Pdf.
                    var attachmentPhotos = attachments.OrderByDescending(type => type.MainMimeType.ToMediaType(type.MainFileName) == MediaType.Photo).ThenByDescending(type => type.MainMimeType.ToMediaType(type.MainFileName) == MediaType.Video)
                                      .ThenByDescending(type => type.MainMimeType.ToMediaType(type.MainFileName) == MediaType.Audio)
                                      .ThenByDescending(type => type.MainMimeType.ToMediaType(type.MainFileName) == MediaType.Pdf)
                                      .ThenByDescending(type => type.MainMimeType.ToMediaType(type.MainFileName) == MediaType.Document)
                                      .ThenByDescending(type => type.MainMimeType.ToMediaType(type.MainFileName) == MediaType.Excel)
                                      .ThenByDescending(type => type.MainMimeType.ToMediaType(type.MainFileName) == MediaType.Text)
                                      .ThenByDescending(type => type.MainMimeType.ToMediaType(type.MainFileName) == MediaType.Xml)
                                      .ThenByDescending(type => type.MainMimeType.ToMediaType(type.MainFileName) == MediaType.Html)
                                      .ThenByDescending(type => type.MainMimeType.ToMediaType(type.MainFileName) == MediaType.Kml).ToList();
                    
                    sortedAttachmentFiles.AddRange(attachmentPhotos);
                    AttachmentList.Clear();
                    AttachmentList = sortedAttachmentFiles;
                    // Position equals the file's index in AttachmentList, since both follow
                    // sortedAttachmentFiles.
                    int attachmentIndexCount = 0;
                    foreach (var attachment in sortedAttachmentFiles)
                    {
                        Rows.Add(new AlertAttachmentViewModel { AttachmentFromAlert = attachment, Position = attachmentIndexCount, DescriptorEvent = BaseEvent });
                        attachmentIndexCount++;
                    }
                }
            }
        }
    }

    public class ReportDetailsDataSource : EventBaseDataSource
    {
        /// <summary>
        /// Holds one item per media entry in the same order as the media rows, so MediaIndex i
        /// points at MediaList[i].
        /// </summary>
        public List<AHMediaItem> MediaList { get; private set; }

        public ReportDetailsDataSource(ReportEvent ev)
        {
            BaseEvent = ev;
            var reportViewModel = new EventDetailReportViewModel(ev);
            MediaList = new List<AHMediaItem>();

            Rows.Add(new HeaderCellViewModel(BaseEvent));
            if (reportViewModel.ReportHasMessage)
            {
                Rows.Add(new OneLinerCellViewModel { DescriptorEvent = ev});
            }

            Rows.Add(new MapCellViewModel { DescriptorEvent = ev});

            if (ev.HasMedia)
            {
                for (var i = 0; i < ev.Report.Media.Count; i++)
                {
                    var media = ev.Report.Media[i];
                    MediaList.Add(new AHMediaItem() { MediaPath = media.Path, Type = media.Type });
                    Rows.Add(new MediaCellViewModel { InfoMedia = media, DescriptorEvent = ev, MediaIndex = i});
                }
            }
        }
    }

    public class TrackingDetailsDataSource : EventBaseDataSource
    {
        public TrackingDetailsDataSource(TrackingEvent ev)
        {
            BaseEvent = ev;
            // The view model is built here only to read StartDescription, which decides whether a
            // one-liner row is added.
            var trackingDetails = new TrackMeDetailsViewModel(ev, OrganizationConnection.Instance);

            Rows.Add(new HeaderCellViewModel(BaseEvent));

            if (string.IsNullOrEmpty(trackingDetails.StartDescription) == false)
            {
                Rows.Add(new OneLinerCellViewModel { DescriptorEvent = ev });
            }

            Rows.Add(new MapCellViewModel { DescriptorEvent = ev}); 
        }
    }

    public class CheckinCheckoutDataSource : EventBaseDataSource
    {
        public CheckinCheckoutDataSource(BaseCheckinCheckoutEvent ev)
        {
            BaseEvent = ev;
            Rows.Add(new HeaderCellViewModel(BaseEvent));
            Rows.Add(new MapCellViewModel { DescriptorEvent = ev }); 
        }
    }

    public class EmergencyDataSource : EventBaseDataSource
    {
        public List<AHMediaItem> MediaList { get; private set; }

        public EmergencyDataSource(EmergencyEvent ev)
        {
            BaseEvent = ev;

            MediaList = new List<AHMediaItem>();

            Rows.Add(new HeaderCellViewModel(BaseEvent));

            // This one-liner has a fixed localized title and, unlike the other one-liner rows, no
            // DescriptorEvent.
            var cell = new OneLinerCellViewModel();
            cell.OverrideTitle = strings.i_have_an_emergency;
            Rows.Add(cell);

            Rows.Add(new MapCellViewModel { DescriptorEvent = ev });

            if (ev.HasMedia)
            {
                for (int i = 0; i < ev.Report.Media.Count; i++)
                {
                    var media = ev.Report.Media[i];
                    // MediaIndex is MediaList.Count taken before the item is added, and text media
                    // is never added. For media Photo, Text, Video the rows get indexes 0, 1, 1
                    // while MediaList holds Photo and Video, so a text row shares the index of the
                    // next non-text item.
                    Rows.Add(new MediaCellViewModel { InfoMedia = media, DescriptorEvent = ev , MediaIndex = MediaList.Count});
                    if (media.Type != MediaType.Text)
                    {
                        MediaList.Add(new AHMediaItem() { MediaPath = media.Path, Type = media.Type});
                    }
                }
            }
        }
    }
}
