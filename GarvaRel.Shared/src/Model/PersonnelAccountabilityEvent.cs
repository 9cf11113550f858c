/*
 * Defines an alert type for personnel accountability that is stored in its own SQLite table. The
 * info object is ignored as a column and saved through PersonnelAccountabilityInfoJson, which
 * turns it into JSON and back. Reminders are not stored. LastUpdateTime returns the later of the
 * base update time and the newest reminder time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarvaRel.Shared.Model.PersonnelAccountability;
using GarvaRel.Shared.Utils;

using Newtonsoft.Json;

using SQLite;

namespace GarvaRel.Shared.Model
{
    [Table( "personnelAccountabilityEvent" )]
    public class PersonnelAccountabilityEvent : Alert
    {
        public override EventType Type { get { return EventType.PersonnelAccountabilityEvent; } }

        public PersonnelAccountabilityEvent()
        {
        }

        public PersonnelAccountabilityEvent( int organizationId ) : base( organizationId )
        {
        }

        /// <summary>
        /// Kept out of the table; PersonnelAccountabilityInfoJson below persists it instead.
        /// </summary>
        [Ignore]
        public PersonnelAccountabilityInfo PersonnelAccountabilityInfo { get; set; }

        public string PersonnelAccountabilityInfoJson
        {
            // Json.NET writes a null object as the text "null", and reading that text back yields
            // null again.
            get { return JsonConvert.SerializeObject( PersonnelAccountabilityInfo ); }
            set
            {
                // A null column value clears the info without calling the deserializer.
                if ( value == null )
                {
                    PersonnelAccountabilityInfo = null;
                    return;
                }

                PersonnelAccountabilityInfo = JsonConvert.DeserializeObject<PersonnelAccountabilityInfo>( value );
            }
        }

        /// <summary>
        /// Not a column, so nothing here fills it from the database.
        /// </summary>
        [Ignore]
        public IReadOnlyList<PersonnelAccountabilityInfo> Reminders { get; set; }

        public override DateTime LastUpdateTime
        {
            get
            {
                // default(DateTime) is DateTime.MinValue, so with no reminders the base time is
                // returned.
                var remindersLastUpdate = default( DateTime );
                if ( Reminders != null && Reminders.Count > 0 )
                {
                    // Max throws on an empty list, so it is only called when Reminders holds at
                    // least one entry.
                    remindersLastUpdate = Reminders.Max( r => r.When );
                }

                return base.LastUpdateTime.Max( remindersLastUpdate );
            }
        }

        public bool EventFromOldPSS { get; set; }
    }
}
