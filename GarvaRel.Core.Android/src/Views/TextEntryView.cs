/*
 * Labelled text field built from an inflated layout that holds a label and an edit text. The
 * container passes enabled state, focus, click and touch listeners, hint, text and input settings
 * on to the inner edit text. The constructor reads the text, hint, imeOptions and inputType
 * attributes from its styleable, and a touch delegate installed on the first measure sends touches
 * anywhere in the row to the edit text.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace GarvaRel.Core.Android.Source.Views
{
    public class TextEntryView : LinearLayout
    {
        private AHEditText editText;
        private AHTextView labelText;

        /// <summary>
        /// Enabling or disabling the row also applies to the edit text, so both stay in step.
        /// </summary>
        public override bool Enabled
        {
            get => base.Enabled;
            set
            {
                base.Enabled = value;
                editText.Enabled = value;
            }
        }

        /// <summary>
        /// The same listener is put on both the container and the edit text, so it may be called
        /// for either one.
        /// </summary>
        public override IOnFocusChangeListener OnFocusChangeListener
        {
            get => base.OnFocusChangeListener;
            set
            {
                base.OnFocusChangeListener = value;
                editText.OnFocusChangeListener = value;
            }
        }

        public string EntryTextHint
        {
            get => editText.Hint;
            set
            {
                editText.Hint = value;
            }
        }

        public string EntryText
        {
            get => editText.Text;
            set
            {
                editText.Text = value;
            }
        }

        public string LabelText
        {
            get { return this.labelText.Text; }
            set { this.labelText.Text = value; }
        }

        /// <summary>
        /// Setter only; the listener goes straight to the edit text.
        /// </summary>
        public TextView.IOnEditorActionListener OnEditorActionListener
        {
            set { editText.SetOnEditorActionListener(value); }
        }

        public InputTypes InputTypes
        {
            set {
                editText.InputType = value;
                // Setting an input type also makes the container itself focusable.
                Focusable = true;
            }
        }

        public TextEntryView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.view_text_entry, this);

            SetGravity(GravityFlags.CenterVertical);
            labelText = this.FindViewById<AHTextView>(Resource.Id.entryLabelText);
            editText = this.FindViewById<AHEditText>(Resource.Id.editText);

            TypedArray a = context.ObtainStyledAttributes(attrs, Resource.Styleable.TextEntryView);
            // The android:text attribute becomes the label text, not the entry text.
            var entryText = a.GetString(Resource.Styleable.TextEntryView_android_text);
            var hint = a.GetString(Resource.Styleable.TextEntryView_android_hint);
            // -1 stands for an attribute that was not set; the edit text then keeps the ime option
            // or input type from its layout.
            var imeOptions = a.GetInt(Resource.Styleable.TextEntryView_android_imeOptions, -1);
            if (imeOptions != -1)
            {
                editText.ImeOptions = (global::Android.Views.InputMethods.ImeAction)imeOptions;
            }
            var inputType = a.GetInt(Resource.Styleable.TextEntryView_android_inputType, -1);
            if (inputType != -1)
            {
                editText.InputType = (global::Android.Text.InputTypes)inputType;
            }
            // The TypedArray must be recycled once all values are read.
            a.Recycle();

            labelText.Text = entryText;
            editText.Hint = hint;

            this.SetBackgroundResource(Resource.Drawable.listcell_alert_single);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            // The delegate is created once, on the first measure with a non-zero width, so later
            // size changes keep the first rectangle.
            if (MeasuredWidth != 0 && this.TouchDelegate == null)
            {
                // The rectangle covers the whole measured row, so taps on the label or the padding
                // are routed to the edit text.
                var touchDelegate = new TouchDelegate(new Rect(0, 0, MeasuredWidth, MeasuredHeight), editText);
                this.TouchDelegate = touchDelegate;
            }
        }

        public override void ClearFocus()
        {
            base.ClearFocus();

            editText.ClearFocus();
        }

        public override void SetOnClickListener(IOnClickListener l)
        {
            base.SetOnClickListener(l);

            // The listener is also set on the edit text, so taps on it reach the same handler.
            editText.SetOnClickListener(l);
        }

        public override void SetOnTouchListener(IOnTouchListener l)
        {
            base.SetOnTouchListener(l);

            editText.SetOnTouchListener(l);
        }

        public void ClearFocusEditText()
        {
            editText.ClearFocus();
        }

        public void RequestFocusEditText()
        {
            editText.RequestFocus();
        }
    }
}
