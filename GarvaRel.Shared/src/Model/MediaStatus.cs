/*
 * Lifecycle of a media item, from waiting to send through completion, failure or cancellation.
 */
namespace GarvaRel.Shared.Model
{
    public enum MediaStatus
    {
        WaitingToSend,
        InProgress,
        Completed,
        Failed,
        Cancelled
    }
}
