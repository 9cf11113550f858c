/*
 * Turns objects into strings and back, and reports the media type it produces.
 */
namespace GarvaRel.Shared.Network
{
    public interface IRestSerializer
    {
        string Serialize(object value);

        T Deserialize<T>(string value);

        string MediaType { get; }
    }
}
