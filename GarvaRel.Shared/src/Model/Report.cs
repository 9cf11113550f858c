/*
 * Defines a user report stored in the report table, with two associations held in other tables:
 * its location, linked by LocationId, and its media, linked by each item's ReportId. Before the
 * report row is inserted, the location is inserted first so the row can carry its id. After the
 * insert, each media item is stamped with the report's Id and saved. The delete hook removes both
 * associations, and the load hook reads them back. Location and Media are not columns, so they
 * reach the database only through these hooks.
 */
using System;
using System.Collections.Generic;

using GarvaRel.Shared.Db;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Location;

using SQLite;

namespace GarvaRel.Shared.Model
{
    [Table( "report" )]
    public class Report : EntityWithAssociations
    {
        public string RemoteId { get; set; }

        public int LocationId { get; set; }

        public string CategoryId { get; set; }

        public string CategoryType { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public string PhoneNumber { get; set; }

        [Ignore]
        public LocationPod Location { get; set; }

        [Ignore]
        public List<ReportMediaInfo> Media { get; set; }

        /// <summary>
        /// The message must be non-null because it is trimmed. Media starts empty so AfterInsert
        /// always has a list to work through.
        /// </summary>
        public Report( EventCategory category, string message, LocationPod location )
        {
            CategoryId = category.RemoteId;
            CategoryType = category.Type;
            Media = new List<ReportMediaInfo>();
            Message = message.Trim();
            Location = location;
            Title = category.Title;
        }

        public Report()
        {
        }

        public override void BeforeInsert( ISQLiteConnectionWrapper db )
        {
            base.BeforeInsert( db );
            if ( Location != null )
            {
                // The location is inserted before the report row so that the row is written with
                // the location's Id.
                db.Insert( Location );
                LocationId = Location.Id;
            }
        }

        public override void AfterInsert( ISQLiteConnectionWrapper db )
        {
            // Media must be non-null here. The message constructor and AfterLoad set it; the
            // parameterless constructor does not.
            Media.ForEach( m => { m.ReportId = Id; } );
            db.InsertOrReplaceAll( Media );
        }

        public override void AfterDelete( ISQLiteConnectionWrapper db )
        {
            DeleteAssociations( db );
            base.AfterDelete( db );
        }

        private void DeleteAssociations( ISQLiteConnectionWrapper db )
        {
            // A LocationId of zero means the report has no location.
            if ( LocationId != 0 )
            {
                db.DeleteAll<LocationPod>( l => l.Id == LocationId );
                // Clearing the id stops a repeated delete from removing the same location again.
                LocationId = 0;
            }

            db.DeleteAll( Media );
        }

        public override void AfterLoad( ISQLiteConnectionWrapper db )
        {
            base.AfterLoad( db );
            if ( LocationId != 0 )
            {
                Location = db.Find<LocationPod>( l => l.Id == LocationId );
            }

            // A new list is built on each load, replacing any media the object already held.
            Media = new List<ReportMediaInfo>( db.FindAll<ReportMediaInfo>( m => m.ReportId == Id ) );
        }

        public override string ToString()
        {
            return $"[Report: RemoteId={RemoteId}, LocationId={LocationId}, EventCategoryId={CategoryId}, Title={Title}, Message={Message}, PhoneNumber={PhoneNumber}, Location={Location}, Media={Media}, Category={CategoryType}]";
        }
    }
}
