/*
 * Android side of the version-expiry dialog. The view model gets two callbacks, one that opens the
 * app's store page and one that closes the app, and Show passes the expiry date on to it. Each
 * platform action goes through the current activity, taken from the application object at the
 * moment of the call.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Shared.ViewModel.DialogViewModels;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Screens;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Shared;
using Uri = Android.Net.Uri;

namespace GarvaRel.Core.Android.Source.Utils
{
    public class VersionUpdateUi : IVersionUpdateUI, IView
    {
        readonly VersionExpiryDialogViewModel viewModel;

        public object ContextObject => DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().CurrentActivity;

        public VersionUpdateUi()
        {
            viewModel = new VersionExpiryDialogViewModel(OpenStorePage, TerminateApplication);
            this.Register(viewModel);
        }

        public async Task Show(DateTime expiryDate)
        {
            await viewModel.Show(expiryDate);
        }

        void OpenStorePage()
        {
            var currentActivity = DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().CurrentActivity;
            var packageName = currentActivity.PackageName;
            try
            {
                // The market: scheme is tried first; if no app handles it, the same listing is
                // opened through the web store address. Either way, the current activity is then
                // finished.
                var intent = new Intent(Intent.ActionView, Uri.Parse("market://details?id=" + packageName));
                intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                currentActivity.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                var intent = new Intent(Intent.ActionView,
                Uri.Parse("https://play.google.com/store/apps/details?id=" + packageName));
                intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                currentActivity.StartActivity(intent);
            }

            currentActivity.Finish();
        }

        void TerminateApplication()
        {
            var currentActivity = DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().CurrentActivity;
            // All activities in the task are finished before the process exits with code 0.
            currentActivity.FinishAffinity();
            Java.Lang.JavaSystem.Exit(0);
        }

        /// <summary>
        /// ContextObject has to be an Activity at this point, and the action is queued on its UI
        /// thread.
        /// </summary>
        public void RunOnUiThread(System.Action action)
        {
            ((Activity)ContextObject).RunOnUiThread(action);
        }
    }
}
