// Stand-in for the DSoft.Messaging package: an in-process message bus (register, post, de-register).
using System;
using System.Collections.Generic;
using System.Linq;

namespace DSoft.Messaging
{
    /// <summary>An event carried by the bus; handlers are matched on <see cref="EventId"/>.</summary>
    public abstract class MessageBusEvent
    {
        public abstract string EventId { get; }
        public object Sender { get; set; }
        public object[] Data { get; set; }
    }

    /// <summary>An event known only by its id.</summary>
    public class CoreMessageBusEvent : MessageBusEvent
    {
        readonly string eventId;

        public CoreMessageBusEvent(string eventId) { this.eventId = eventId; }

        public override string EventId => eventId;
    }

    public class MessageBus
    {
        static readonly Lazy<MessageBus> defaultBus = new Lazy<MessageBus>(() => new MessageBus());
        public static MessageBus Default => defaultBus.Value;

        readonly object gate = new object();
        readonly List<KeyValuePair<string, Action<object, MessageBusEvent>>> handlers = new List<KeyValuePair<string, Action<object, MessageBusEvent>>>();

        public void Register<T>(Action<object, MessageBusEvent> action) where T : MessageBusEvent, new()
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            var id = new T().EventId;
            lock (gate) handlers.Add(new KeyValuePair<string, Action<object, MessageBusEvent>>(id, action));
        }

        public void DeRegister<T>(Action<object, MessageBusEvent> action) where T : MessageBusEvent, new()
        {
            var id = new T().EventId;
            lock (gate)
            {
                var index = handlers.FindIndex(h => h.Key == id && h.Value.Equals(action));
                if (index >= 0) handlers.RemoveAt(index);
            }
        }

        /// <summary>Calls every handler registered for the event's id, in registration order.</summary>
        public void Post(MessageBusEvent evnt)
        {
            if (evnt == null) throw new ArgumentNullException(nameof(evnt));
            List<Action<object, MessageBusEvent>> targets;
            lock (gate) targets = handlers.Where(h => h.Key == evnt.EventId).Select(h => h.Value).ToList();
            foreach (var target in targets) target(evnt.Sender, evnt);
        }

        public void Post(string eventId) => Post(new CoreMessageBusEvent(eventId));

        /// <summary>Removes every registration; the argument only names the reason.</summary>
        public void Clear(string reason = null)
        {
            lock (gate) handlers.Clear();
        }
    }
}
