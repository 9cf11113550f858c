/*
 * Connects shared view models to an Android view. Register hands the view model callbacks that
 * route dialogs, UI-thread work, busy indicators and location settings back through the view.
 * ShowDialogAsync is the dialog callback: it turns an IDialogModel into an info dialog on the UI
 * thread and completes its task with the index of the pressed button.
 */
using System;
using System.Threading.Tasks;
using Android.Widget;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Core.Android.Source.Views;
using Android.Content;
using Android.Content.PM;
using GarvaRel.Core.Android.Source.Utils;

namespace GarvaRel.Core.Android.Source.Screens
{
    public static class ViewExtensions
    {
        /// <summary>
        /// Hands a view model what it needs from the view that shows it: dialogs, the UI thread,
        /// a busy indicator (full screen unless one is given) and the location settings screen.
        /// </summary>
        public static void Register(this IView view, GarvaRel.Shared.ViewModel.ViewModel viewModel, IBusyIndicatorFactory busyIndicatorFactory = null)
        {
            viewModel.DialogCallback = view.ShowDialogAsync;
            viewModel.RunOnUiThreadCallback = view.RunOnUiThread;
            viewModel.BusyIndicatorFactory = busyIndicatorFactory ?? new FullScreenBusyIndicatorFactory(view);
            // Does nothing when the view's context is not a BaseActivity.
            viewModel.OpenLocationSettingsCallback = () => (view.ContextObject as BaseActivity)?.GoToDeviceLocationSettings();
        }

        public static Task<int> ShowDialogAsync(this IView view, IDialogModel model)
        {
            // Completes with the chosen button's index, or with DialogModel.CloseIconPressed when
            // the close icon is pressed.
            TaskCompletionSource<int> tcs = new TaskCompletionSource<int>();
            view.RunOnUiThread(() =>
            {
                try
                {
                    if (!tcs.Task.IsCompleted)
                    {
                        // The label count picks the layout. Only one, two or three buttons are
                        // shown, and any other count ends in the catch below.
                        switch (model.ButtonLabels.Length)
                        {
                            // A close-icon callback is passed only when the model has OnClose set.
                            case 1:
                                AHInfoDialogFragment.newInstance(false).
                                    ShowOneButtonDialog((BaseActivity)view.ContextObject, model.Title, model.Message,
                                    model.ButtonLabels[0], () => { tcs.SetResult(0); }, model.OnClose != null ? () => { tcs.SetResult(DialogModel.CloseIconPressed); } : null);
                                break;
                            case 2:
                                AHInfoDialogFragment.newInstance(true).
                                    ShowTwoButtonDialog((BaseActivity)view.ContextObject, model.Title, model.Message,
                                    model.ButtonLabels[0], model.ButtonLabels[1], ()=> { tcs.SetResult(0); }, ()=> { tcs.SetResult(1); }, model.OnClose != null ? () => { tcs.SetResult(DialogModel.CloseIconPressed); } : null);
                                break;
                            case 3:
                                // Labels are passed in the order 0, 2, 1, but each keeps its own
                                // index as the result, so pressing the label at ButtonLabels[2]
                                // completes with 2.
                                AHInfoDialogFragment.newInstance(true).
                                    ShowThreeButtonDialog((BaseActivity)view.ContextObject, model.Title, model.Message,
                                     model.ButtonLabels[0], () => { tcs.SetResult(0); }, 
                                     model.ButtonLabels[2], () => { tcs.SetResult(2); }, 
                                     model.ButtonLabels[1], () => { tcs.SetResult(1); },
                                     model.OnClose != null ? () => { tcs.SetResult(DialogModel.CloseIconPressed); } : null);
                                break;
                            default:
                                // Caught below like any other failure, so a bad button count
                                // reaches the awaiting view model as the task's exception.
                                throw new InvalidOperationException($"Can't display a dialog with {model.ButtonLabels.Length} buttons");
                        }
                    }
                }
                catch (Exception e)
                {
                    Shared.Logger.Verbose($"Fail to show dialog error = {e.Message}");
                    // A failed dialog faults the task with the error.
                    tcs.TrySetException(e);
                }
            });
            return tcs.Task;
        }
    }
}
