/*
 * A disposable busy indicator whose message can be changed while it is shown.
 */
using System;

namespace GarvaRel.Shared.ViewModel
{
    public interface IBusyIndicator : IDisposable
    {
        void ChangeMessage(string lable);
    }
}
