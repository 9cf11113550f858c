/*
 * Message bus event carrying a version expiry date, DateTime.MinValue when built without one; its
 * EventId is the type's full name, shared by every instance.
 */
using System;
using DSoft.Messaging;

namespace GarvaRel.Shared.Utils
{
    public class VersionExpieryEvent : MessageBusEvent
    {

        public readonly DateTime ExpiryDate;
        public VersionExpieryEvent(DateTime ed)
        {
          ExpiryDate = ed;  
        }

        public VersionExpieryEvent()
        {
            ExpiryDate = DateTime.MinValue;
        }

        public override string EventId
        {
            get { return this.GetType().FullName; }
        }
    }
}
