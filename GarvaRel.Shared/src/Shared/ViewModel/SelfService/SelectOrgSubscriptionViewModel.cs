/*
 * Builds a sectioned, searchable list of organization subscriptions. Entries are filtered by the
 * search text, sorted by name under the current culture, and grouped under single-letter headers.
 * Setting SearchString rebuilds the list and FetchSubscriptions builds it from the full set. Both
 * end by calling OnResultReady, after which WorkingSubscriptionsList holds the rows.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Text.RegularExpressions;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using Shared.Model.SelfService;

namespace Shared.ViewModel.SelfService
{
    public class SelectOrgSubscriptionViewModel : GarvaRel.Shared.ViewModel.ViewModel
    {
        public List<OrgSubscription> AvailableSubscriptions;
        public List<BaseEntry> WorkingSubscriptionsList { get; private set; }
        public Action OnResultReady { get; set; }
        private readonly System.Globalization.CultureInfo info;

        public string SearchString
        {
            get => searchString;
            set
            {
                // An unchanged value skips the rebuild, so assigning the same text again does not
                // call OnResultReady.
                if (searchString == value) return;
                searchString = value;
                UpdateSearchResult();
            }
        }

        private string searchString = string.Empty;
        public SelectOrgSubscriptionViewModel(List<OrgSubscription> availableSubscriptions, Action onResultReady)
        {
            OnResultReady = onResultReady;
            AvailableSubscriptions = availableSubscriptions;
            info = DiContainer.Default.Resolve<ILocalize>().CurrentCulture;
        }

        private void UpdateSearchResult()
        {
            // Case-insensitive substring match against the trimmed search text; empty text matches
            // every name.
            var result = AvailableSubscriptions.Where(l => l.OrganizationName.ToLower().Contains(searchString.ToLower().Trim())).ToList();
            SearchResultOfSubscriptions(result);
        }

        private void SearchResultOfSubscriptions(List<OrgSubscription> searchResults)
        {
            Dictionary<string, OrgSubscription> x = new Dictionary<string, OrgSubscription>();
            // The text filter runs again here, so FetchSubscriptions also honors the current
            // search. Names not starting with a letter a to z are dropped, and groups follow the
            // sorted order. For example, "beta" and "Bravo" both land under B. An empty name would
            // throw at the first-character index.
            var result =
            from s in searchResults.Where(l => l.OrganizationName.ToLower().Contains(searchString.ToLower().Trim()) && Regex.IsMatch(l.OrganizationName[0].ToString().ToLower(), "[a-z]", RegexOptions.IgnoreCase))
                .OrderBy(l => l.OrganizationName, StringComparer.Create(info, false))
            group s by s.OrganizationName[0].ToString().ToUpper() into r
            select r;

            WorkingSubscriptionsList = new List<BaseEntry>();


            foreach (var item in result)
            {
                var sectionHeader = item.Key.ToUpper();
                WorkingSubscriptionsList.Add(new Header(sectionHeader));
                WorkingSubscriptionsList.AddRange(item.Select(l => new ListEntry(l)));
            }
            OnResultReady?.Invoke();
        }

        public void FetchSubscriptions()
        {
            SearchResultOfSubscriptions(AvailableSubscriptions);
        }

        /// <summary>
        /// Builds a new subscription from the row, starting today and with the localized none text
        /// as its end date. Other fields keep their defaults.
        /// </summary>
        public OrgSubscription GetSelectedSubscription(ListEntry data)
        {
            OrgSubscription orgSubscription = new OrgSubscription();
            orgSubscription.OrganizationName = data.Name;
            orgSubscription.OrgCode = data.OrgCode;
            orgSubscription.StartDate = DateTime.Today.ToDateString();
            orgSubscription.EndDate = Res.strings.none;
            return orgSubscription;
        }

    }
}
