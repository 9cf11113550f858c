using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Media
{
    /// <summary>
    /// The processing of a media item that needs none: it only marks the item processed.
    /// </summary>
    public class NopMediaTask : IMediaTask
    {
        private readonly ReportMediaInfo mediaInfo;

        public NopMediaTask(ReportMediaInfo mediaInfo)
        {
            this.mediaInfo = mediaInfo;
        }

        public Task Start(CancellationToken token = default(CancellationToken))
        {
            token.ThrowIfCancellationRequested();
            mediaInfo.IsProcessed = true;
            return Task.CompletedTask;
        }

        public void Cancel()
        {
        }

        public IDisposable Subscribe(IObserver<int> observer)
        {
            return Observable.Return(100).Subscribe(observer);
        }
    }
}
