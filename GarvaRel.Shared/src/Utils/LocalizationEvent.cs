/*
 * A message bus event whose id is the full name of its own type.
 */
using DSoft.Messaging;

namespace GarvaRel.Shared.Utils
{
    public class LocalizationEvent : MessageBusEvent
    {
        public override string EventId => GetType().FullName;
    }
}
