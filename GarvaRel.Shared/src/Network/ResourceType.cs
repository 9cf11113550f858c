/*
 * Says whether a resource is an icon or a media item.
 */
namespace GarvaRel.Shared.Network
{
    public enum ResourceType
    {
        Icon,
        Media
    }
}
