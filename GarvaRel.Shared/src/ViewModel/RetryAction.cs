namespace GarvaRel.Shared.ViewModel
{
    /// <summary>
    /// Sends a media item of a report again.
    /// </summary>
    public delegate void RetryAction();
}
