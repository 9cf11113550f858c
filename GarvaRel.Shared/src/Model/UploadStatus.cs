namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// Numbering starts at 1, so a default zero value is not any named status.
    /// </summary>
    public enum UploadStatus
    {
        //The upload has begun but has not finished;
        StatusUploading = 1,

        //The upload succeeded.
        StatusSuccess,

        //The upload failed with remote failure. Will do Auto Retry
        StatusFailedAutoRetry,

        //The upload failed with remote failure. Will do Manual Retry
        StatusFailedButton,

        //The upload failed with local exception.
        StatusFailed,

        //The upload got canceled manually but cancel not completed
        StatusCanceling,

        /// <summary>
        /// Final state after a cancel finishes, following StatusCanceling.
        /// </summary>
        StatusCanceled
    }
}
