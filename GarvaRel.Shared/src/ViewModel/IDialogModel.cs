/*
 * A dialog's title, message, button labels and close action.
 */
using System;

namespace GarvaRel.Shared.ViewModel
{
    public interface IDialogModel
    {
        string Title { get; }
        string Message { get; }
        string[] ButtonLabels { get; }
        Action OnClose { get; }
    }
}
