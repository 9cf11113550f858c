/*
 * Adds a black FrameLayout, one action bar high, to the top of the activity's toolbarContainer
 * view and shows or hides it. The mIsVisible flag tracks its state, so repeated Show or Hide calls
 * do nothing.
 */
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android;

public class ToolbarView
{
    private FrameLayout mLayout;
    private bool mIsVisible;

    public ToolbarView(Activity context)
    {
        var view = context.Window.DecorView;
        // The container is found by resource name, so the activity's layout must already hold a
        // FrameLayout with id toolbarContainer, or the cast or AddView fails.
        var toolbarContainerContainerId = context.Resources.GetIdentifier("toolbarContainer", "id",
                                             context.PackageName);
        var rootFrameLayout = (FrameLayout)view.FindViewById(toolbarContainerContainerId);
        var actionBarHeight = (int)context.Resources.GetDimension(Resource.Dimension.action_bar_height);

        mLayout = new FrameLayout(context);
        mLayout.SetBackgroundColor(Color.ParseColor("#000000"));
        // Starts Invisible, matching mIsVisible's default of false.
        mLayout.Visibility = ViewStates.Invisible;
        var fp = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, actionBarHeight, GravityFlags.Top | GravityFlags.Left);
        rootFrameLayout.AddView(mLayout, fp);
    }

    #region public methods
    public void Show()
    {
        if (!mIsVisible)
        {
            mLayout.Visibility = ViewStates.Visible;
            mIsVisible = true;
        }
    }

    public void Hide()
    {
        if (!mIsVisible)
            return;

        mLayout.Visibility = ViewStates.Invisible;
        mIsVisible = false;
    }

    public bool IsVisible()
    {
        return mIsVisible;
    }
    #endregion
}
