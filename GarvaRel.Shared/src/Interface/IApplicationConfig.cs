/*
 * Looks up a host configuration value by its string key.
 */
namespace GarvaRel.Shared.Interface
{
    public interface IApplicationConfig
    {
        string GetAppConfigValue(string key);
    }
}
