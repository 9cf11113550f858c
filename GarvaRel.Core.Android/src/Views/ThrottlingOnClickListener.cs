/*
 * Throttled adapters for click, click-with-view, editor-action and list-item-click callbacks. Each
 * asks IsThrottling first and drops the event if it came too soon after the last accepted one;
 * otherwise it calls DisableView on the source view and then invokes the wrapped action.
 */
using Android.Views;
using Android.Widget;
using Java.Lang;
using System;

namespace GarvaRel.Core.Android.Source.Views
{
    public class ThrottlingOnClickListener : ThrottlingListener, View.IOnClickListener
    {
        private readonly Action onClick;

        public ThrottlingOnClickListener(Action onClick, TimeSpan timeout = default(TimeSpan))
            : base(timeout)
        {
            this.onClick = onClick;
        }

        public void OnClick(View view)
        {
            if (IsThrottling())
            {
                return; 
            }

            DisableView(view);
            onClick();
        }
    }

    public class ThrottlingOnClickViewListener : ThrottlingListener, View.IOnClickListener
    {
        private readonly Action<global::Android.Views.View> onClick;

        public ThrottlingOnClickViewListener(Action<global::Android.Views.View> onClick, TimeSpan timeout = default(TimeSpan))
            : base(timeout)
        {
            this.onClick = onClick;
        }

        public void OnClick(View view)
        {
            if (IsThrottling())
            {
                return; 
            }

            DisableView(view);
            // The clicked view is handed to the action as well.
            onClick(view);
        }
    }

    public class ThrottlingOnClickEditListener : ThrottlingListener, global::Android.Widget.TextView.IOnEditorActionListener
    {
        private readonly Action<global::Android.Widget.TextView> onClick;

        public ThrottlingOnClickEditListener(Action<global::Android.Widget.TextView> onClick, TimeSpan timeout = default(TimeSpan))
            : base(timeout)
        {
            this.onClick = onClick;
        }

        public bool OnEditorAction(TextView textView, global::Android.Views.InputMethods.ImeAction actionId, KeyEvent e)
        {
            // KeyEvent is null when the action comes from an IME action button; for the Enter key
            // only the down event is acted on, so the up event does not fire the action a second
            // time.
            if (e == null || e.Action == KeyEventActions.Down)
            {
                // Only Send, Go and ImeNull trigger the action; ImeNull is the id reported for the
                // Enter key.
                if (actionId == global::Android.Views.InputMethods.ImeAction.Send || actionId == global::Android.Views.InputMethods.ImeAction.Go || actionId == global::Android.Views.InputMethods.ImeAction.ImeNull)
                {
                    if (IsThrottling())
                    {
                        return true;
                    }

                    DisableView(textView);
                    onClick(textView);
                }
            }

            // True is returned for every action, including ignored and throttled ones, so the
            // editor treats each one as handled.
            return true;
        }
    }

    public class ThrottlingOnClickItemListListener : ThrottlingListener, AdapterView.IOnItemClickListener
    {
        private readonly Action<int> onClick;

        public ThrottlingOnClickItemListListener(Action<int> onClick, TimeSpan timeout = default(TimeSpan))
            : base(timeout)
        {
            this.onClick = onClick;
        }

        public void OnItemClick(AdapterView parent, global::Android.Views.View view, int position, long id)
        {
            if (IsThrottling())
            { 
                return; 
            }

            DisableView(view);
            // Only the row position reaches the action; parent and id are not passed on.
            onClick(position);
        }
    }
}
