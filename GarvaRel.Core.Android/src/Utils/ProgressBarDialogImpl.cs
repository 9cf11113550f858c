/*
 * Shows a single progress dialog at a time with a message and an optional cancel handler. Show
 * first dismisses any dialog already open, builds a new AlertDialog from the progress layout,
 * attaches the caller's cancel handler and shows it. SetMessage changes the text only while a
 * dialog exists, and Dismiss detaches the handler, hides and dismisses the dialog, then clears the
 * reference so repeated calls do nothing.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Interface;
using System;
namespace GarvaRel.Core.Android.Source.Utils
{
    public class ProgressBarDialogImpl : IProgressBarDialog
    {
        AlertDialog alertDialog;

        /// <summary>
        /// Kept so Dismiss can unsubscribe the same delegate that Show attached.
        /// </summary>
        EventHandler CancelHandler;
        public void Show(Context context, string message, bool cancelable, EventHandler cancelHandler)
        {
            Dismiss();
            CancelHandler = cancelHandler;
            AlertDialog.Builder builder = new AlertDialog.Builder(context, Resource.Style.AHCustomDialog);
            builder.SetCancelable(cancelable);
            var view = ((LayoutInflater)context.GetSystemService("layout_inflater"))
                                                                                    .Inflate(Resource.Layout.view_progress_bar, null);
            (view.FindViewById(Resource.Id.message_text_view) as TextView).Text = message;
            builder.SetView(view);
            alertDialog = builder.Create();
            // Touching outside never cancels; only the cancelable flag decides whether the back
            // key can cancel and raise the handler.
            alertDialog.SetCanceledOnTouchOutside(false);
            alertDialog.Window.SetBackgroundDrawable(new ColorDrawable(global::Android.Graphics.Color.Transparent));
            SubscribeCancelEvent();
            UtilsHelper.EnableObfuscationForDialog(alertDialog.Window);
            alertDialog.Show();
        }

        public void SetMessage(string message)
        {
            if (alertDialog != null)
            {
                (alertDialog.FindViewById(Resource.Id.message_text_view) as TextView).Text = message;
            }
        }

        public void Dismiss()
        {
            if (alertDialog != null)
            {
                UnSubscribeCancelEvent();
                alertDialog.Hide();
                alertDialog.Dismiss();
                // Cleared so SetMessage and a later Dismiss become no-ops until Show runs again.
                alertDialog = null;
            }
        }

        /// <summary>
        /// Requires alertDialog to be non-null; Show calls it only after the dialog is created.
        /// </summary>
        public void SubscribeCancelEvent()
        {
            alertDialog.CancelEvent += CancelHandler;
        }

        public void UnSubscribeCancelEvent()
        {
            alertDialog.CancelEvent -= CancelHandler;
        }
    }

}
