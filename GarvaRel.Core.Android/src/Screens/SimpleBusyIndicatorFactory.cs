/*
 * Creates SimpleBusyIndicator handles that all share one ProgressBar. Each CreateAsync makes the
 * spinner visible on the UI thread and returns a handle whose Dispose hides it again.
 */
using System;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.ViewModel;
using System.Threading.Tasks;
using Android.Widget;

namespace GarvaRel.Core.Android.Source.Screens
{
    public class SimpleBusyIndicatorFactory : IBusyIndicatorFactory
    {
        private readonly IView view;
        private readonly ProgressBar spinner;
        public SimpleBusyIndicatorFactory(IView context, ProgressBar spinner)
        {
            this.view = context;
            this.spinner = spinner;
        }

        public async Task<IBusyIndicator> CreateAsync(string message, Action onCancel = null)
        {
            // Completes with the spinner once it is shown. A failure cancels the task, so the
            // await below throws TaskCanceledException and no handle is returned.
            var tcs = new TaskCompletionSource<ProgressBar>();
            view.RunOnUiThread(() =>
            {
                try
                {
                    this.spinner.Visibility = global::Android.Views.ViewStates.Visible;
                    tcs.SetResult(this.spinner);
                }
                catch (Exception e)
                {
                    Shared.Logger.Verbose($"Fail to CreateAsync SimpleBusyIndicatorFactory error = {e.Message}");
                    tcs.TrySetCanceled();
                }
            });
            return new SimpleBusyIndicator(await tcs.Task, view);
        }
       
    }
}
