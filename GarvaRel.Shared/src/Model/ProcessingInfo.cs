/*
 * Holds processing settings for one media item: a start and end time span and a target quality.
 * ReportMediaInfo stores it as JSON in a single column.
 */
using System;

using GarvaRel.Shared.Media;
using GarvaRel.Shared.Utils;

using Newtonsoft.Json;

using SQLite;

namespace GarvaRel.Shared.Model
{
    public class ProcessingInfo
    {
        public TimeSpan StartTime { get; set; }

        public TimeSpan EndTime { get; set; }

        public MediaQuality Quality { get; set; }

        public ProcessingInfo()
        {
        }

        public ProcessingInfo( MediaQuality quality )
        {
            Quality = quality;
        }
    }
}
