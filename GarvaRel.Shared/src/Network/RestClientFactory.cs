using System.Collections.Specialized;

namespace GarvaRel.Shared.Network
{
    /// <summary>
    /// Builds a RestClient for a base URL; the extra headers argument may be left out, and it then
    /// defaults to null.
    /// </summary>
    public delegate RestClient RestClientFactory(string baseUrl, NameValueCollection headers = null);
}
