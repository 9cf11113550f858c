/*
 * Internal factory that returns a new object as an untyped object.
 */
namespace GarvaRel.Shared.Utils
{
    internal interface IFactory
    {
        object Create();
    }
}
