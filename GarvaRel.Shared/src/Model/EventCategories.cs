/*
 * Stores event categories per organization in a static dictionary shared by every instance, and
 * answers lookups for the current primary organization. Each constructor call replaces the stored
 * list for its orgId, so building a new instance also changes what existing instances return. All
 * lookups read Settings.Instance.PrimaryOrganizationId at call time, and if nothing is stored for
 * that ID the indexer throws KeyNotFoundException. Panic, Checkin and CheckOut throw
 * InvalidOperationException when no category of their type exists, while FindById returns the
 * default instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// Wrap categories which come from PSS ApplicationSettings response.
    /// Provides more convenient access to these categories.
    /// </summary>
    public class EventCategories
    {
        /// <summary>
        /// string.Equals is ordinal and case-sensitive, so a category typed "panic" would not match
        /// EmergencyType.
        /// </summary>
        public const string CheckinType = "Checkin";
        public const string CheckoutType = "Checkout";
        public const string ReportType = "Report";
        public const string EmergencyType = "Panic";

        private static Dictionary<int, List<EventCategory>> eventCategories;

        /// <summary>
        /// Contains all event categories.
        /// </summary>
        public IReadOnlyList<EventCategory> All
        {
            get { return eventCategories[Settings.Instance.PrimaryOrganizationId].AsReadOnly(); }
        }

        /// <summary>
        /// Categories with type "Panic"
        /// </summary>
        public EventCategory Panic
        {
            get { return FindByType(EmergencyType).First(); }
        }

        /// <summary>
        /// Categories with type "Report"
        /// </summary>
        public List<EventCategory> Reports
        {
            get 
            {
                // FindByType returns a read-only wrapper, which cannot be sorted, so the results
                // are copied into a new list. The sort compares titles ignoring case under the
                // current culture.
                var reports = new List<EventCategory>(FindByType(ReportType));
                reports.Sort((ec1, ec2) => {
                    return String.Compare(ec1.Title, ec2.Title,
                        true, DiContainer.Default.Resolve<ILocalize>().CurrentCulture);
                });
                return reports;
            }
        }

        /// <summary>
        /// Categories with type "Checkin"
        /// </summary>
        public EventCategory Checkin
        {
            get { return FindByType(CheckinType).First(); }
        }

        /// <summary>
        /// Categories with type "Checkout"
        /// </summary>
        public EventCategory CheckOut
        {
            get { return FindByType(CheckoutType).First(); }
        }

        public EventCategories(IEnumerable<EventCategory> categories, int orgId)
        {
            if (eventCategories == null)
            {
                eventCategories = new Dictionary<int, List<EventCategory>>();

            }

            // ToList copies the incoming sequence, so later changes to the caller's collection do
            // not reach the stored list.
            if (!eventCategories.ContainsKey(orgId))
            {
                eventCategories.Add(orgId, categories.ToList());
            }
            else
            {
                eventCategories[orgId] = categories.ToList();
            }
        }

        IReadOnlyList<EventCategory> FindByType(string type)
        {
            return eventCategories[Settings.Instance.PrimaryOrganizationId].FindAll(c => c.Type.Equals(type)).AsReadOnly();
        }

        public EventCategory FindById(int id)
        {
            return eventCategories[Settings.Instance.PrimaryOrganizationId].FirstOrDefault(c => c.Id == id);
        }
    }
}
