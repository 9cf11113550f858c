namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// All types of report status
    /// </summary>
    public enum UserEventStatus
    {
        /// <summary>
        /// InProgress is the first member, so it is the default value of this status.
        /// </summary>
        InProgress,
        Completed,
        Failed,
        Cancelled
    }
}
