/*
 * A progress dialog that can be shown on a Context with a message and an optional cancel handler,
 * have its message updated, or be dismissed.
 */
using Android.Content;

namespace GarvaRel.Core.Android.Source.Interface
{
    public interface IProgressBarDialog
    {
        void Show(Context context, string message, bool cancelable, System.EventHandler CancelHandler);
        void Dismiss();
        void SetMessage(string message);
    }
}
