using System;

namespace GarvaRel.Shared.ViewModel.DialogViewModels
{
    /// <summary>
    /// The content of a dialog with a left and a right button, and what each does.
    /// </summary>
    public class TwoButtonDialogViewModel
    {
        public string Title { get; }
        public string Body { get; }
        public string LeftButtonText { get; }
        public string RightButtonText { get; }
        public Action LeftButtonAction { get; set; }
        public Action RightButtonAction { get; set; }
        public Action OnClose { get; set; }

        public TwoButtonDialogViewModel(string title, string body, string leftButtonText, string rightButtonText)
        {
            Title = title;
            Body = body;
            LeftButtonText = leftButtonText;
            RightButtonText = rightButtonText;
        }
    }
}
