/*
 * Outcomes of IFileManager.CopyFileAsync; SUCCESS is 0, so default reads as SUCCESS.
 */
namespace GarvaRel.Shared.Interface
{
    public enum FileCopyStatus
    {
        SUCCESS = 0,
        FAILURE = 1,
        DO_NOT_OVERRIDE = 2,
        IN_PROGRESS = 3,
        CANCEL = 4
    }
}
