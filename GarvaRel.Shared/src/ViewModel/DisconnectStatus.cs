namespace GarvaRel.Shared.ViewModel
{
    /// <summary>
    /// Result of a disconnect request.
    /// </summary>
    enum DisconnectStatus
    {
        /// <summary>
        /// Disconnect request success.
        /// </summary>
        SUCCESS,

        /// <summary>
        /// Disconnect Request Failure.
        /// </summary>
        FAIL,

        /// <summary>
        /// Disconnect Request Not required as only one organization is connected.
        /// </summary>
        NOT_REQUIRED
    }
}
