/*
 * A drawer toggle that also fades, hides and restores the action bar's extra items as the
 * navigation drawer moves, through the three delegates passed in. Each slide fades the items, a
 * full open hides them, and a full close refreshes them. A flag set on open makes the first slide
 * after opening refresh the items once, so they come back as soon as the user starts closing the
 * drawer.
 */
using System;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using Android.Views;

namespace GarvaRel.Core.Android.Source.Screens.Home
{
    public class AHActionBarDrawerToggle : ActionBarDrawerToggle
    {
        AppCompatActivity HostActivity;

        int OpenedResource;
        int ClosedResource;

        Action RefreshFeatures;
        Action HideFeatures;
        Action<float> SetAlphaForFeatures;

        bool shouldShowActionBarButtons;

        public AHActionBarDrawerToggle(AppCompatActivity host, DrawerLayout drawerLayout,
                                       AndroidX.AppCompat.Widget.Toolbar toolbar, int openedResource, int closedResource,
                                       Action RefreshFeatures, Action HideFeatures, Action<float> SetAlphaForFeatures)
            : base(host, drawerLayout, toolbar, openedResource, closedResource)
        {
            HostActivity = host;
            OpenedResource = openedResource;
            ClosedResource = closedResource;
            this.RefreshFeatures = RefreshFeatures;
            this.HideFeatures = HideFeatures;
            this.SetAlphaForFeatures = SetAlphaForFeatures;
        }

        public override void OnDrawerClosed(View drawerView)
        {
            RefreshFeatures();
            // Cleared so a later slide does not refresh again once the close has already done so.
            shouldShowActionBarButtons = false;
            base.OnDrawerClosed(drawerView);
        }

        public override void OnDrawerOpened(View drawerView)
        {
            shouldShowActionBarButtons = true;
            HideFeatures();
            base.OnDrawerOpened(drawerView);
        }

        public override void OnDrawerSlide(View drawerView, float slideOffset)
        {
            // The offset runs from 0 (closed) to 1 (open), so an offset of 0.25 gives an alpha of
            // 0.75.
            SetAlphaForFeatures(1 - slideOffset);

            if (shouldShowActionBarButtons)
            {
                RefreshFeatures();
                shouldShowActionBarButtons = false;
            }

            base.OnDrawerSlide(drawerView, slideOffset);
        }

        public override void SyncState()
        {
            base.SyncState();
        }
    }
}
