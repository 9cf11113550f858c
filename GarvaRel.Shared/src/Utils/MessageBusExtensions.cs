using System;
using System.Threading;
using DSoft.Messaging;

namespace GarvaRel.Shared.Utils
{
    public static class MessageBusExtensions
    {
        /// <summary>
        /// Registers a handler for a bus event type and removes it automatically when the token is
        /// cancelled.
        /// </summary>
        public static void Register<T>(this MessageBus messageBus, Action handler, CancellationToken token)
            where T : MessageBusEvent, new()
        {
            // The local function serves as a single delegate, so the same reference can be passed
            // to DeRegister.
            void BusHandler(object sender, MessageBusEvent e)
            {
                handler();
            }

            messageBus.Register<T>(BusHandler);

            // If the token is already cancelled, the callback runs at once and the handler is
            // removed immediately.
            token.Register(() =>
            {
                MessageBus.Default.DeRegister<T>(BusHandler);
            });
        }
    }
}
