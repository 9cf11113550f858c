/*
 * The common contract for events: an id, originator text, a start time, a last-update time and a
 * fixed EventType.
 */
using System;

namespace GarvaRel.Shared.Model
{
    public interface IEvent
    {
        int Id { get; set; }
        string OriginatorText { get; }
        DateTime Start { get; set; }
        DateTime LastUpdateTime { get; }

        EventType Type { get; }
    }
}
