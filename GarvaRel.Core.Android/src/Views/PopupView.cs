/*
 * Overlay layout that dims its area and shows one content view in a popup whose caret points at a
 * given button. ShowPopup swaps in the content and either centres the caret at once or, before the
 * first layout, stores the button so OnLayout can centre it after layout. A tap outside the popup
 * hides the overlay and runs the close callback, but only when the last ShowPopup allowed it.
 * Hiding also removes the content view through the Visibility override.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace GarvaRel.Core.Android.Source.Views
{
    public class PopupView : RelativeLayout, View.IOnClickListener
    {
        private ViewGroup popupContent;
        private ViewGroup popupBottomContent;
        private View caretImage;
        private View caretBottomImage;
        private View buttonToCenter;
        /// <summary>
        /// Set on the first layout pass and never cleared, so the deferred centring in OnLayout
        /// happens at most once.
        /// </summary>
        private bool isLayoutComplete;
        private bool isCanceledOnTouchOutside;
        private Action CloseTrackingDialog;

        public PopupView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.view_popup, this);

            popupContent = FindViewById<ViewGroup>(Resource.Id.popupContent);
            popupBottomContent = FindViewById<ViewGroup>(Resource.Id.popupBottomContent);
            caretImage = FindViewById(Resource.Id.caretImage);
            caretBottomImage = FindViewById(Resource.Id.caretBottomImage);

            this.SetBackgroundResource(Resource.Color.transparent_black);
            this.Clickable = true;
            // popupContent gets its own listener so taps on it reach OnClick with its id and are
            // ignored instead of closing the overlay.
            this.FindViewById(Resource.Id.popupContent).SetOnClickListener(this);
            this.SetOnClickListener(this);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            if (!isLayoutComplete)
            {
                if (buttonToCenter != null)
                {
                    CenterCaretOnButton(buttonToCenter);
                    buttonToCenter = null;
                }
                isLayoutComplete = true;
            }
        }

        public void OnClick(View v)
        {
            if (!isCanceledOnTouchOutside)
                return;

            if (v.Id != Resource.Id.popupContent)
            {
                Visibility = ViewStates.Invisible;
                // The callback given to ShowPopup must be non-null whenever outside taps are
                // allowed.
                CloseTrackingDialog.Invoke();
            }
        }

        public void ShowPopup(View content, View fromButton, bool isCanceledOnTouchOutside, Action closeTrackingDialog)
        {
            this.isCanceledOnTouchOutside = isCanceledOnTouchOutside;
            this.CloseTrackingDialog = closeTrackingDialog;
            Visibility = ViewStates.Visible;
            // The bottom content and caret are cleared and hidden, so each call shows only the top
            // popup.
            popupBottomContent.RemoveAllViews();
            popupContent.RemoveAllViews();
            popupContent.AddView(content);
            popupContent.Visibility = ViewStates.Visible;
            caretImage.Visibility = ViewStates.Visible;

            popupBottomContent.Visibility = ViewStates.Invisible;
            caretBottomImage.Visibility = ViewStates.Invisible;

            if (fromButton != null)
            {
                if (isLayoutComplete)
                {
                    CenterCaretOnButton(fromButton);

                }
                else
                {
                    // Width and the caret's measured size are not known until layout, so centring
                    // waits for OnLayout.
                    buttonToCenter = fromButton;
                }
            }
        }

        public override ViewStates Visibility
        {
            get => base.Visibility;
            set
            {
                // Any hide through this property discards the shown content; ShowPopup must supply
                // it again.
                if (value == ViewStates.Invisible)
                    popupContent.RemoveAllViews();

                base.Visibility = value;
            }
        }

        private void CenterCaretOnButton(View button)
        {
            RelativeLayout.LayoutParams caretLayoutParams = (RelativeLayout.LayoutParams)caretImage.LayoutParameters;
            if (caretLayoutParams != null)
            {
                // The right margin puts the caret's right edge half a caret past the button
                // centre, using the caret's measured height as its width: Width 1080, centre 900
                // and height 40 give 1080 − 920 = 160.
                caretLayoutParams.SetMargins(0, 0, Width - (GetCenterX(button) + caretImage.MeasuredHeight / 2), caretLayoutParams.BottomMargin);
            }
        }

        private int GetCenterX(View v)
        {
            int[] viewCoords = new int[2];
            v.GetLocationInWindow(viewCoords);

            // The centre is in window coordinates: the left edge from GetLocationInWindow plus
            // half the measured width.
            return viewCoords[0] + (v.MeasuredWidth / 2);
        }
    }
}
