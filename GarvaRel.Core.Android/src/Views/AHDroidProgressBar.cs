/*
 * Wraps one shared progress dialog behind a lazily created singleton, so every caller that shows,
 * updates or dismisses progress works on the same dialog object. Show stores the cancel callback
 * and hands CancelHandler to the dialog, which runs that callback and then dismisses.
 */
using System;
using Android.Content;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Utils;

namespace GarvaRel.Core.Android.Source.Views
{
    public class AHDroidProgressBar
    {
        IProgressBarDialog alertDialog;
        /// <summary>
        /// Guards the lazy creation in Instance so that concurrent first calls still build only one
        /// instance.
        /// </summary>
        static readonly object _lock = new object();
        Action onCancel;

        private static AHDroidProgressBar instance;

        private AHDroidProgressBar()
        {
            alertDialog = new ProgressBarDialogImpl();
        }

        public static AHDroidProgressBar Instance
        {
            get
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new AHDroidProgressBar();
                    }

                    return instance;
                }
            }
        }

        /// <summary>
        /// The flag passed to the dialog is onCancel != null, so it is false when no callback is
        /// given. A later Show replaces the stored callback for the shared dialog.
        /// </summary>
        public void Show(Context context, string message, Action onCancel)
        {
            this.onCancel = onCancel;
            alertDialog.Show(context, message, onCancel != null, CancelHandler);
        }

        public void Dismiss()
        {
            alertDialog.Dismiss();
        }

        public void SetMessage(string message)
        {
            alertDialog.SetMessage(message);
        }

        public void CancelHandler(object sender, EventArgs args)
        {
            onCancel();
            alertDialog.Dismiss();
        }
    }
}
