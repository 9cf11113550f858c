/*
 * Controls polling per organization, keyed by id: start, refresh, dispose one timer or change its
 * interval. Dispose takes no id, unlike TimerDispose.
 */
using System;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Network
{
    public interface IPoller
    {
        Task StartAsync(int orgId);

        Task RefreshAsync(int orgId);

        void Dispose();

        void TimerDispose(int orgId);

        void ChangeInterval(int orgId, TimeSpan interval);
    }
}
