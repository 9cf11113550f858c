/*
 * Gets a first and a second position fix, each awaitable with an optional cancellation token;
 * Cancel stops the request without needing a token.
 */
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace GarvaRel.Shared.Model
{
    public interface ILocationRequest
    {
        Task<Position> GetFirstPosition(CancellationToken token = default(CancellationToken));

        Task<Position> GetSecondPosition(CancellationToken token = default(CancellationToken));

        void Cancel();
    }
}
