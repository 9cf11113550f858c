/*
 * Busy indicator backed by an existing ProgressBar. ChangeMessage ignores the text, and Dispose
 * hides the spinner on the UI thread.
 */
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Core.Android.Source.Views;
using Android.Widget;
namespace GarvaRel.Core.Android.Source.Screens
{
    public class SimpleBusyIndicator : IBusyIndicator
    {
        private readonly IView view;
        private readonly ProgressBar spinner;

        public SimpleBusyIndicator(ProgressBar spinner, IView view)
        {
            this.spinner = spinner;
            this.view = view;
        }

        #region IBusyIndicator interface implementation 

        public void ChangeMessage(string lable)
        {
        }

        public void Dispose()
        {
            view.RunOnUiThread(() =>
            {
                // Invisible hides the spinner but keeps its layout space, so the surrounding views
                // do not shift.
                spinner.Visibility = global::Android.Views.ViewStates.Invisible;
            });
        }
        #endregion

    }
}
