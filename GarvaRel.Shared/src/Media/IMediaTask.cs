namespace GarvaRel.Shared.Media
{
    /// <summary>
    /// Processing of a report's media item before it is sent (e.g. trimming a video); it reports
    /// progress in percent.
    /// </summary>
    public interface IMediaTask : IManagedTask<int>
    {
    }
}
