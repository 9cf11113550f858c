using System;

namespace GarvaRel.Shared.ViewModel.DialogViewModels
{
    /// <summary>
    /// The content of a dialog with one button, what the button does and what closing does.
    /// </summary>
    public class OneButtonDialogViewModel
    {
        public string Title { get; }
        public string Body { get; }
        public string ButtonText { get; }
        public Action ButtonAction { get; set; }
        public Action OnClose { get; set; }

        public OneButtonDialogViewModel(string title, string body, string buttonText, Action buttonAction, Action onClose)
        {
            Title = title;
            Body = body;
            ButtonText = buttonText;
            ButtonAction = buttonAction;
            OnClose = onClose;
        }
    }
}
