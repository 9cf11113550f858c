/*
 * Opens media for viewing, starting at itemIndex. The media is chosen by event id, by a list of
 * media ids, or by lists of ids with thumbnail ids, types and names. Alert attachments also take a
 * remote id and an organization id.
 */
using System.Collections.Generic;
namespace GarvaRel.Core.Android.Source.Screens.Media
{
    public interface IMediaPresenter
    {
        void PresentMedia(int eventId, int itemIndex);
        void PresentMedia(List<string> mediaId, int itemIndex);
        void PresentMedia(List<string> mediaId, List<string> mediaThumbnailId, List<string> mediaType, List<string> mediaName, int itemIndex);
        void PresentAlertAttachment(List<string> mediaId, List<string> mediaThumbnailId, List<string> mediaType, List<string> mediaName, int itemIndex, string remoteId, int orgId);
    }
}
