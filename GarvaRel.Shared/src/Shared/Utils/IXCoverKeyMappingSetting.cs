/*
 * Starts the key mapping service when shouldStart is true and handles the false case otherwise.
 */
namespace Shared.Utils
{
    public interface IXCoverKeyMappingSetting
    {
        void HandleKeyMappingService(bool shouldStart);
    }
}
