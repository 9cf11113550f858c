namespace GarvaRel.Shared.Media
{
    /// <summary>
    /// States of an alert attachment's download.
    /// </summary>
    public static class MediaInfo
    {
        public enum MediaStatus
        {
            NotStarted,
            InPrgress,
            Ready,
            Failed
        }
    }
}
