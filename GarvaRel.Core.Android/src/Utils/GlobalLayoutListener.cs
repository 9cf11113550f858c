/*
 * Adapts a .NET Action to Android's global-layout callback; deriving from Java.Lang.Object lets it
 * implement the Java listener interface and be added to a ViewTreeObserver.
 */
using System;
using Android.Views;
using Android.Runtime;

namespace GarvaRel.Core.Android.Source.Utils
{
    internal class GlobalLayoutListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
    {
        private Action onGlobalLayout;

        public GlobalLayoutListener(Action onGlobalLayout)
        {
            this.onGlobalLayout = onGlobalLayout;
        }

        public void OnGlobalLayout()
        {
            onGlobalLayout();
        }
    }
}
