/*
 * A screen that exposes a platform context object and runs actions on the UI thread.
 */
using System;

namespace GarvaRel.Shared.Screens
{
    public interface IView
    {
        object ContextObject { get; }
        void RunOnUiThread(Action action);
    }
}
