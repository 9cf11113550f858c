/*
 * First members are enum defaults: UserInitiated, Low, Gallery; MediaSource.None is 2.
 */
namespace GarvaRel.Shared.Media
{
    public enum DownloadType
    {
        UserInitiated,
        Automatic
    }

    public enum MediaQuality
    {
        Low,
        High
    }

    public enum MediaSource
    {
        Gallery,
        Camera,
        None
    }
}
