using Android.Text;
using GarvaRel.Shared.ErrorManagement;
using Java.Lang;

namespace GarvaRel.Core.Android.Source.Views
{
    /// <summary>
    /// Keeps a text field within maxLength characters: text past the limit is cut off and the
    /// given error is reported through the view model's error handler.
    /// </summary>
    public class AHTextWatcher : Object, ITextWatcher
    {
        private readonly int maxLength;
        private readonly ErrorHandler errorHandler;
        private readonly Error error;

        public AHTextWatcher(int maxLength, ErrorHandler errorHandler, Error error = Error.InfraLongTextMaximumLength)
        {
            this.maxLength = maxLength;
            this.errorHandler = errorHandler;
            this.error = error;
        }

        public void AfterTextChanged(IEditable s)
        {
            if (s == null || s.Length() <= maxLength)
                return;
            s.Delete(maxLength, s.Length());
            errorHandler?.Handle(error);
        }

        public void BeforeTextChanged(ICharSequence s, int start, int count, int after) { }

        public void OnTextChanged(ICharSequence s, int start, int before, int count) { }
    }
}
