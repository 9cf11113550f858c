/*
 * Events that may carry media expose a single flag saying whether they do.
 */
namespace GarvaRel.Shared.Model
{
    public interface IEventWithMedia
    {
        bool HasMedia { get; }
    }
}
