/*
 * Implements IPoller with no behaviour. Both async calls return an already-completed task, and the
 * disposal and interval methods do nothing, so callers can await it without anything being polled.
 */
using System;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Network
{
    public class DummyPoller : IPoller
    {
        public Task StartAsync(int orgId)
        {
            return Task.FromResult(0);
        }

        public Task RefreshAsync(int orgId)
        {
            return Task.FromResult(0);
        }

        public void Dispose()
        {
        }

        public void TimerDispose(int orgId)
        {
            
        }

        public void ChangeInterval(int orgId, TimeSpan interval)
        {
        }
    }
}
