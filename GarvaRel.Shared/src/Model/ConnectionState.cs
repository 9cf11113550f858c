namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// Distinguishes who opened or closed a connection, user or system, so each direction has a
    /// manual and an automatic member.
    /// </summary>
    public enum ConnectionState
    {
        /// <summary>
        /// Connection was initiated by the user
        /// </summary>
        ManualConnect,

        /// <summary>
        /// Connection was closed by the user
        /// </summary>
        ManualDisconnect,

        /// <summary>
        /// Connection was initiated by the system (let's say we lost widget's rights)
        /// </summary>
        AutoConnect,

        /// <summary>
        /// Connection was closed by the system
        /// </summary>
        AutoDisconnect
    }
}
