/*
 * Shows the shared full-screen progress dialog for a view and wraps it in an IBusyIndicator
 * handle. CreateAsync shows the dialog on the UI thread and waits for that to finish before it
 * hands back the handle. ChangeMessage and Dispose then post their updates to the same UI thread.
 * The dialog is the single AHDroidProgressBar instance, so each handle acts on whatever that
 * instance is currently showing.
 */
using System;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.ViewModel;
using System.Threading.Tasks;
using GarvaRel.Core.Android.Source.Views;
using Android.Widget;
using Android.Views;
using Android.Content;

namespace GarvaRel.Core.Android.Source.Screens
{
    public class BusyIndicator : IBusyIndicator
    {
        private readonly IView view;

        public BusyIndicator(IView view)
        {
            this.view = view;
        }

        public static async Task<BusyIndicator> CreateAsync(IView view, string message, Action onCancel)
        {
            // Completes once the dialog is shown. If showing throws, the task is canceled, so the
            // await below throws TaskCanceledException to the caller instead of returning a
            // handle.
            var tcs = new TaskCompletionSource<int>();
            view.RunOnUiThread(() =>
            {
                try
                {
                    AHDroidProgressBar.Instance.Show((Context)view.ContextObject, message, onCancel);
                    tcs.SetResult(1);
                }
                catch (Exception e)
                {
                    Shared.Logger.Verbose($"Fail to CreateAsync BusyIndicator error = {e.Message}");
                    tcs.TrySetCanceled();
                }
            });
            await tcs.Task;
            return new BusyIndicator(view);
        }

        // methods

        #region IBusyIndicator interface implementation 

        public void ChangeMessage(string message)
        {
            // transfer it to the UI thread
            view.RunOnUiThread(() =>
            {
                AHDroidProgressBar.Instance.SetMessage(message);
            });
        }

        #endregion

        public void Dispose()
        {
            view.RunOnUiThread(() =>
            {
                try
                {
                    var activity = (global::Android.App.Activity)view.ContextObject;
                    // The dismiss is skipped, and only logged, when the activity is missing or
                    // already destroyed.
                    if (activity != null && !activity.IsDestroyed)
                    {
                        AHDroidProgressBar.Instance.Dismiss();
                    }
                    else
                    {
                        Shared.Logger.Verbose("acitivity destroy before dismiss");
                    }
                }
                catch (Exception e)
                {
                    Shared.Logger.Verbose($"Fail to Dispose BusyIndicator error = {e.Message}");
                }

            });
        }
    }
}
