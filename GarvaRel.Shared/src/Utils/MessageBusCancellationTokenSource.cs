/*
 * Exposes a cancellation token that is cancelled when a message bus event of type T is published.
 * It stops listening on Dispose or when the caller's token is cancelled. DisconnectEvent is one
 * event type that can drive it.
 */
using System;
using System.Threading;
using GarvaRel.Shared.Utils;
using DSoft.Messaging;

namespace GarvaRel.Shared.Utils
{
    public class MessageBusCancellationTokenSource<T> : IDisposable
        where T : MessageBusEvent, new()
    {
        private readonly CancellationTokenSource disposeSource;
        private readonly CancellationTokenSource eventSource = new CancellationTokenSource();

        public CancellationTokenSource CancellationTokenSource => eventSource;
        public CancellationToken Token => eventSource.Token;

        public MessageBusCancellationTokenSource(CancellationToken token = default(CancellationToken))
        {
            // Through this linked source, either the caller's token or Dispose ends the bus
            // registration, via the token-bound Register extension.
            disposeSource = CancellationTokenSource.CreateLinkedTokenSource(token);
            MessageBus.Default.Register<T>(() =>
            {
                Logger.Verbose("MessageBusCancellationTokenSource - received event - cancelling");
                eventSource.Cancel();
            }, disposeSource.Token);
        }

        public void Dispose()
        {
            // Dispose only ends the subscription; it does not cancel Token.
            disposeSource.Cancel();
        }
    }

    public class DisconnectEvent : MessageBusEvent
    {
        /// <summary>
        /// Uses the short type name, unlike LocalizationEvent, which uses the full name.
        /// </summary>
        public override string EventId => GetType().Name;
    }
}
