/*
 * Pairs a LocationPod with the time it was recorded, as two public fields.
 */
using System;
using GarvaRel.Shared.Location;

namespace GarvaRel.Shared.Model
{
    public struct LocationUpdate
    {
        public LocationPod Position;
        public DateTime Time;
    }
}
