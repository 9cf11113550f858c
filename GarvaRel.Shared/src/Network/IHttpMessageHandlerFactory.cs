/*
 * Supplies a new HttpMessageHandler on each call to Create, ready to pass to HTTP clients.
 */
using System.Net.Http;

namespace GarvaRel.Shared.Network
{
    public interface IHttpMessageHandlerFactory
    {
        HttpMessageHandler Create();
    }
}
