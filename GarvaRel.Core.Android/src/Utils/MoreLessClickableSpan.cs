/*
 * A clickable text span that runs the given action when tapped, doing nothing if the action is
 * null, and draws with the base link style but without the underline.
 */
using System;
using Android.Graphics;
using Android.Text.Style;
using Android.Views;

namespace GarvaRel.Core.Android.Source.Utils
{
    internal class MoreLessClickableSpan : ClickableSpan
    {
        private Action onClick;

        public MoreLessClickableSpan(Action onClick)
        {
            this.onClick = onClick;
        }

        public override void OnClick(View widget)
        {
            onClick?.Invoke();
        }

        public override void UpdateDrawState(global::Android.Text.TextPaint ds)
        {
            base.UpdateDrawState(ds);
            ds.UnderlineText = false;
        }
    }
}
