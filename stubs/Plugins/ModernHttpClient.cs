// Stand-in for the modernhttpclient package: the "native" handler is the managed HttpClientHandler.
using System.Net.Http;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
    }
}
