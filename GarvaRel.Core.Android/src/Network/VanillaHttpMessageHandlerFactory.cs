/*
 * Supplies handlers built on Android's native HTTP stack with automatic redirects turned off, so
 * 3xx responses reach the caller as they are.
 */
using System.Net.Http;
using Xamarin.Android.Net;

using GarvaRel.Shared.Network;

namespace GarvaRel.Core.Android.Source.Network
{
    public class VanillaHttpMessageHandlerFactory : IHttpMessageHandlerFactory
    {
        public HttpMessageHandler Create()
        {
            return new AndroidClientHandler {
                AllowAutoRedirect = false
            };
        }
    }
}
