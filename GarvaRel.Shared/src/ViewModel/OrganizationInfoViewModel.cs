/*
 * Lets a screen step through the stored organizations one at a time. The constructor starts a
 * background load through the IDao resolved from the container, then recomputes the title and
 * arrow-button states and runs the view callback. Arrow clicks and deletion repeat that
 * recompute-and-refresh step after moving or clamping the position. The constructor returns before
 * the load finishes.
 */
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using System;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel
{
    public class OrganizationInfoViewModel : ViewModel
    {
        public int position;

        private Action RefreshView;
        private Organization[] Organizations;

        public Organization Organization { get { return this.Organizations[this.position]; } }

        public string ActionBarTitle { get; private set; }

        public bool ActionBarButtonUpEnabled { get; private set; }

        public bool ActionBarButtonDownEnabled { get; private set; }

        public OrganizationInfoViewModel(int initPos, Action refreshViews)

        {
            this.position = initPos;
            this.RefreshView = refreshViews;
            Task.Run(async () =>
            {
                await LoadOrgList();
                RefreshData();
                RefreshView();
            });
        }

        /// <summary>
        /// The position is not bounds-checked here. The arrow flags set by RefreshData mark where a
        /// move stays in range.
        /// </summary>
        public void DownArrowButtonClicked()
        {
            this.position++;
            RefreshData();
            RefreshView();
        }

        public void UpArrowButtonClicked()
        {
            this.position--;
            RefreshData();
            RefreshView();
        }

        /// <summary>
        /// Reloads the list after a deletion and moves the position back onto the last entry when it is past the end.
        /// </summary>
        public async Task DeleteConfirmed()
        {
            await LoadOrgList();
            // Example: three entries at position 2, with one deleted, leaves length 2, so the
            // position drops to 1. An empty list gives 0.
            if (this.position > Organizations.Length - 1)
                this.position = Math.Max(0, Organizations.Length - 1);
            RefreshData();
            RefreshView();
        }

        private void RefreshData()
        {
            // Up is disabled only on the first entry.
            ActionBarButtonUpEnabled = this.position != 0;
            // Down is disabled on the last entry. An empty list leaves the title empty.
            ActionBarButtonDownEnabled = this.position >= Organizations.Length - 1 ? false : true;
            ActionBarTitle = Organizations.Length > 0 ? Organization.Name : string.Empty;
        }

        private async Task LoadOrgList()
        {
            var dao = DiContainer.Default.Resolve<IDao>();

            Logger.Info("Loading Organizations List");
            var organizations = await dao.LoadAll<Organization>();

            Organizations = organizations.ToArray();
        }
    }

}
