/*
 * Builds a grouped, searchable distribution list for an alert context and stages state edits
 * before committing them. FilterDistributionLists rebuilds WorkingDistributionList from the search
 * string. Init seeds TempDLStateDictionary from the scenario for newly seen targets. GetState and
 * SetState touch only that staged dictionary, and Update writes it back to the scenario. Init,
 * Select and Deselect call ReloadData so the view redraws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Model.Publish;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.ViewModel
{
    public class DistributionListViewModel : ViewModel
    {
        private PublishAlertContext alertContext;
        public Action ReloadData;
        private CultureInfo info = null;
        private ListEntry selectedEntry;
        public List<BaseEntry> WorkingDistributionList { get; private set; }
        /// <summary>
        /// Staged per-target states; they survive new searches because Init only adds targets not
        /// already present.
        /// </summary>
        public Dictionary<Target, TargetState> TempDLStateDictionary = new Dictionary<Target, TargetState>();

        public string SearchString
        {
            get { return this.searchString; }
            set
            {
                // Only a changed value rebuilds the list and calls ReloadData, so setting the same
                // text twice does nothing.
                if (this.searchString != value)
                {
                    this.searchString = value;
                    this.Init();
                }
            }
        }

        private string searchString = string.Empty;

        public DistributionListViewModel(PublishAlertContext alertContext, Action reloadData)
        {
            this.alertContext = alertContext;
            this.ReloadData = reloadData;
            this.info = DiContainer.Default.Resolve<ILocalize>().CurrentCulture;
        }

        public void Init()
        {
            this.selectedEntry = null;
            this.FilterDistributionLists();

            foreach (BaseEntry entry in WorkingDistributionList)
            {
                if (entry is ListEntry)
                {
                    Target target = ((ListEntry)entry).target;
                    TargetState dlstate = alertContext.Scenario.DistributionLists.GetState(target);
                    // An existing staged state wins over the scenario's, so a pending change isn't
                    // lost when a new search shows the target again.
                    if (!TempDLStateDictionary.ContainsKey(target))
                    {
                        TempDLStateDictionary.Add(target, dlstate);
                    }
                }
            }
            this.ReloadData();
        }

        private void FilterDistributionLists()
        {
            // Keeps names that contain the trimmed search text, ignoring case, and that start with
            // an ASCII letter. They are sorted with the culture's case-sensitive comparer and
            // grouped by their upper-cased first character. Grouping keeps the order in which keys
            // first appear, so "beta", "Alpha" give A: Alpha, then B: beta.
            var DistributionLists = alertContext.DistributionLists.Where(l => l.Name.ToLower().Contains(this.searchString.ToLower().Trim()) && Regex.IsMatch(l.Name[0].ToString().ToLower(), @"[a-z]", RegexOptions.IgnoreCase)).OrderBy(l => l.Name, StringComparer.Create(info, false)).GroupBy(l => l.Name[0].ToString().ToUpper());
            this.WorkingDistributionList = new List<BaseEntry>();
            foreach (IGrouping<String, Target> g in DistributionLists)
            {
                String firstChar = g.Key.ToUpper();
                this.WorkingDistributionList.Add(new Header(firstChar));
                this.WorkingDistributionList.AddRange(g.Select(l => new ListEntry(l, this.alertContext)));
            }

            // Names starting with a digit follow the lettered groups under one "0-9" header, in
            // the context's order, not sorted.
            var numericList = alertContext.DistributionLists.Where(l => l.Name.ToLower().Contains(this.searchString.ToLower().Trim()) && Regex.IsMatch(l.Name[0].ToString().ToLower(), @"[0-9]", RegexOptions.IgnoreCase));
            if (numericList.Count() > 0)
            {
                this.WorkingDistributionList.Add(new Header("0-9"));
                this.WorkingDistributionList.AddRange(numericList.Select(l => new ListEntry(l, this.alertContext)));
            }

            // Every other name, including one starting with a non-ASCII letter such as "É", lands
            // under "#".
            var hashcharlist = alertContext.DistributionLists.Where(l => l.Name.ToLower().Contains(this.searchString.ToLower().Trim()) && !Regex.IsMatch(l.Name[0].ToString().ToLower(), @"[a-z0-9]", RegexOptions.IgnoreCase));
            if (hashcharlist.Count() > 0)
            {
                this.WorkingDistributionList.Add(new Header("#"));
                this.WorkingDistributionList.AddRange(hashcharlist.Select(l => new ListEntry(l, this.alertContext)));
            }
        }

        public void Select(BaseEntry pressedEntry)
        {
            var listEntry = pressedEntry as ListEntry;

            if (listEntry == selectedEntry)
            {
                return;
            }

            // Pressing the selected entry again, or a header while nothing is selected, returned
            // above without a reload. A header press, or any press while something is selected,
            // clears the selection, so moving between entries takes two presses.
            if (listEntry == null || this.HasSelected())
            {
                selectedEntry = null;
            }
            else
            {
                selectedEntry = listEntry;
            }

            this.ReloadData();
        }

        public TargetState GetState(Target target)
        {
            // Throws KeyNotFoundException for a target that Init or SetState never stored.
            return TempDLStateDictionary[target];
        }

        public void SetState(Target target, TargetState state)
        {
            if (TempDLStateDictionary.ContainsKey(target))
            {
                TempDLStateDictionary[target] = state;
            }
            else
            {
                TempDLStateDictionary.Add(target, state);
            }
        }

        public void Update()
        {
            // Assigns the field directly, skipping the setter, so neither Init nor ReloadData
            // runs. The unfiltered list is then rebuilt so every target is written back, and each
            // one must already be staged or the lookup throws.
            this.searchString = string.Empty;
            this.FilterDistributionLists();

            foreach (BaseEntry entry in WorkingDistributionList)
            {
                if (entry is ListEntry)
                {
                    Target target = ((ListEntry)entry).target;
                    TargetState dlstate = TempDLStateDictionary[target];
                    alertContext.Scenario.DistributionLists.SetState(target, dlstate);
                }
            }
        }

        public void Deselect()
        {
            this.selectedEntry = null;
            this.ReloadData();
        }

        public bool IsSelected(BaseEntry entry)
        {
            return this.selectedEntry == entry;
        }

        internal bool HasSelected()
        {
            return this.selectedEntry != null;
        }
    }
}
