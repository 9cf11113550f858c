// Stand-in of Android.Text (Mono.Android): spannable strings that keep their spans, text events, text utilities and a line-counting layout.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Views;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4,
        TextVariationEmailAddress = 32, TextVariationPassword = 128, TextVariationVisiblePassword = 144,
        TextFlagCapSentences = 16384, TextFlagMultiLine = 131072, TextFlagNoSuggestions = 524288, NumberFlagDecimal = 8192,
    }
    [Flags] public enum SpanTypes { ExclusiveExclusive = 33, ExclusiveInclusive = 34, InclusiveExclusive = 17, InclusiveInclusive = 18, Paragraph = 51 }

    public interface ISpanned : Java.Lang.ICharSequence
    {
        Java.Lang.Object[] GetSpans(int start, int end, Java.Lang.Class type);
        int GetSpanStart(Java.Lang.Object tag);
        int GetSpanEnd(Java.Lang.Object tag);
    }
    public interface ISpannable : ISpanned { void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags); void RemoveSpan(Java.Lang.Object what); }
    public interface IEditable : ISpannable { IEditable Append(string text); void Clear(); IEditable Delete(int st, int en); }
    public interface ITextWatcher
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }

    /// <summary>Text with spans (style, colour, image, clickable) over character ranges.</summary>
    public abstract class SpannableBase : Java.Lang.Object, ISpannable
    {
        protected System.Text.StringBuilder Chars;
        readonly List<(Java.Lang.Object what, int start, int end, SpanTypes flags)> spans = new List<(Java.Lang.Object, int, int, SpanTypes)>();
        protected SpannableBase(string text) { Chars = new System.Text.StringBuilder(text ?? ""); }
        public int Length() => Chars.Length;
        public char CharAt(int index) => Chars[index];
        public Java.Lang.ICharSequence SubSequenceFormatted(int start, int end) => new Java.Lang.String(Chars.ToString(start, end - start));
        public IEnumerator<char> GetEnumerator() => Chars.ToString().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            if (start < 0 || end > Chars.Length || start > end) throw new Java.Lang.IndexOutOfBoundsException("setSpan (" + start + " ... " + end + ") ends beyond length " + Chars.Length);
            spans.Add((what, start, end, flags));
        }
        public void RemoveSpan(Java.Lang.Object what) => spans.RemoveAll(s => s.what == what);
        /// <summary>
        /// The type argument is ignored here, so spans of every class that overlap the range come
        /// back, whereas Android returns only spans of the given class.
        /// </summary>
        public Java.Lang.Object[] GetSpans(int start, int end, Java.Lang.Class type) => spans.Where(s => s.start < end && s.end > start).Select(s => s.what).ToArray();
        /// <summary>The spans of a C# type overlapping a range.</summary>
        public T[] GetSpans<T>(int start, int end) => spans.Where(s => s.start <= end && s.end >= start).Select(s => s.what).OfType<T>().ToArray();
        public int GetSpanStart(Java.Lang.Object tag) => spans.FirstOrDefault(s => s.what == tag) is var s && s.what != null ? s.start : -1;
        public int GetSpanEnd(Java.Lang.Object tag) => spans.FirstOrDefault(s => s.what == tag) is var s && s.what != null ? s.end : -1;
        protected void ShiftSpans(int at, int by) { for (int i = 0; i < spans.Count; i++) { var s = spans[i]; if (s.start >= at) spans[i] = (s.what, s.start + by, s.end + by, s.flags); } }
        public override string ToString() => Chars.ToString();
    }

    public class SpannableString : SpannableBase
    {
        public SpannableString(string source) : base(source) { }
        public SpannableString(Java.Lang.ICharSequence source) : base(source?.ToString()) { }
        public static SpannableString ValueOf(string source) => new SpannableString(source);
    }

    public class SpannableStringBuilder : SpannableBase, IEditable
    {
        public SpannableStringBuilder() : base("") { }
        public SpannableStringBuilder(string text) : base(text) { }
        public SpannableStringBuilder(Java.Lang.ICharSequence text) : base(text?.ToString()) { }
        public IEditable Append(string text) { Chars.Append(text); return this; }
        public SpannableStringBuilder Append(Java.Lang.ICharSequence text) { Chars.Append(text?.ToString()); return this; }
        public SpannableStringBuilder Append(Java.Lang.ICharSequence text, Java.Lang.Object what, SpanTypes flags) { int s = Chars.Length; Append(text); SetSpan(what, s, Chars.Length, flags); return this; }
        public SpannableStringBuilder Append(char c) { Chars.Append(c); return this; }
        /// <summary>
        /// Spans starting at or after the insertion point move right by the inserted length, but a
        /// span straddling the point keeps its end, whereas Android also moves that end.
        /// </summary>
        public SpannableStringBuilder Insert(int where, string text) { Chars.Insert(where, text); ShiftSpans(where, text.Length); return this; }
        /// <summary>
        /// Replace, Delete and Clear leave span offsets untouched, whereas Android moves or drops
        /// spans when text is removed or replaced.
        /// </summary>
        public SpannableStringBuilder Replace(int start, int end, string text) { Chars.Remove(start, end - start).Insert(start, text); return this; }
        public void Clear() => Chars.Clear();
        public IEditable Delete(int st, int en) { Chars.Remove(st, en - st); return this; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Java.Lang.ICharSequence text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }
    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }

    public class TextPaint : Paint
    {
        public TextPaint() { }
        public TextPaint(Paint p) : base(p) { }
        public int LinkColor { get; set; } = unchecked((int)0xFF0000EE);
        public int BgColor { get; set; }
    }

    public static class CharSequenceExtensions
    {
        public static string SubSequence(this Java.Lang.ICharSequence s, int start, int end) => s?.ToString().Substring(start, end - start);
    }

    public static class TextUtils
    {
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
        public static bool IsEmpty(Java.Lang.ICharSequence str) => str == null || str.Length() == 0;
        public static string Join(string delimiter, IEnumerable<object> tokens) => string.Join(delimiter, tokens);
        public static bool Equals(string a, string b) => a == b;
        public sealed class TruncateAt : Java.Lang.Object
        {
            readonly string n; TruncateAt(string n) { this.n = n; }
            public static readonly TruncateAt End = new TruncateAt("END"), Middle = new TruncateAt("MIDDLE"), Start = new TruncateAt("START"), Marquee = new TruncateAt("MARQUEE");
            public override string ToString() => n;
        }
    }

    /// <summary>Lays text into lines of a width by the paint's character-width estimate.</summary>
    public abstract class Layout : Java.Lang.Object
    {
        protected readonly List<(int start, int end)> Lines = new List<(int, int)>();
        protected Layout(string text, TextPaint paint, int width)
        {
            Text = text ?? ""; Width = width;
            // Lines are cut every fixed number of characters from the paint's width of "x", not at
            // word breaks as in Android. For example, width 100 with an "x" width of 7 gives 14
            // per line, so a 30-character paragraph becomes (0,14), (14,28), (28,30).
            float charW = Math.Max(1f, paint.MeasureText("x"));
            int perLine = Math.Max(1, (int)(width / charW));
            int pos = 0;
            foreach (var para in Text.Split('\n'))
            {
                if (para.Length == 0) Lines.Add((pos, pos));
                for (int i = 0; i < para.Length; i += perLine) Lines.Add((pos + i, pos + Math.Min(para.Length, i + perLine)));
                pos += para.Length + 1;
            }
        }
        public string Text { get; }
        public int Width { get; }
        public int LineCount => Lines.Count;
        public int GetLineStart(int line) => Lines[line].start;
        public int GetLineEnd(int line) => Lines[line].end;
        public int GetLineForOffset(int offset) => Math.Max(0, Lines.FindLastIndex(l => l.start <= offset));
        /// <summary>
        /// Unlike Android, line width ignores the paint and counts a fixed 6.6 per character (0.55
        /// times 12).
        /// </summary>
        public float GetLineWidth(int line) => (Lines[line].end - Lines[line].start) * 0.55f * 12;
        /// <summary>
        /// Always 0, since this stub never ellipsizes a line.
        /// </summary>
        public int GetEllipsisCount(int line) => 0;
        public sealed class Alignment : Java.Lang.Object
        {
            Alignment() { }
            public static readonly Alignment AlignNormal = new Alignment(), AlignCenter = new Alignment(), AlignOpposite = new Alignment();
        }
    }
    public class StaticLayout : Layout
    {
        /// <summary>
        /// Alignment, spacing multiplier, spacing add and padding are accepted and ignored by every
        /// constructor here.
        /// </summary>
        public StaticLayout(string source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad) : base(source, paint, width) { }
        public StaticLayout(Java.Lang.ICharSequence source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad) : base(source?.ToString(), paint, width) { }
        public StaticLayout(Java.Lang.ICharSequence source, int bufstart, int bufend, TextPaint paint, int outerwidth, Alignment align, float spacingmult, float spacingadd, bool includepad) : base(source?.ToString().Substring(bufstart, bufend - bufstart), paint, outerwidth) { }
        public StaticLayout(string source, int bufstart, int bufend, TextPaint paint, int outerwidth, Alignment align, float spacingmult, float spacingadd, bool includepad) : base(source?.Substring(bufstart, bufend - bufstart), paint, outerwidth) { }
    }
}

namespace Android.Text.Format
{
    public static class DateFormat
    {
        /// <summary>The device's 24-hour setting (host: <see cref="Android.App.AndroidHost.Use24HourFormat"/>).</summary>
        public static bool Is24HourFormat(Android.Content.Context context) => Android.App.AndroidHost.Use24HourFormat;
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod { }
    public class BaseMovementMethod : Java.Lang.Object, IMovementMethod { }
    public class ScrollingMovementMethod : BaseMovementMethod { }
    public class LinkMovementMethod : ScrollingMovementMethod
    {
        public LinkMovementMethod() { }
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}

namespace Android.Text.Style
{
    public abstract class CharacterStyle : Java.Lang.Object { public virtual void UpdateDrawState(TextPaint tp) { } }
    public abstract class MetricAffectingSpan : CharacterStyle { }
    public abstract class ReplacementSpan : MetricAffectingSpan { }
    public enum SpanAlign { Bottom = 0, Baseline = 1, Center = 2 }
    public abstract class DynamicDrawableSpan : ReplacementSpan
    {
        protected DynamicDrawableSpan() { }
        protected DynamicDrawableSpan(SpanAlign verticalAlignment) { VerticalAlignment = verticalAlignment; }
        public SpanAlign VerticalAlignment { get; }
    }
    public class StyleSpan : MetricAffectingSpan { public StyleSpan(TypefaceStyle style) { Style = style; } public TypefaceStyle Style { get; } }
    public class ForegroundColorSpan : CharacterStyle { public ForegroundColorSpan(Color color) { ForegroundColor = color.ToArgb(); } public ForegroundColorSpan(int color) { ForegroundColor = color; } public int ForegroundColor { get; } }
    public class ImageSpan : DynamicDrawableSpan
    {
        public ImageSpan(Android.Graphics.Drawables.Drawable drawable, SpanAlign verticalAlignment) : base(verticalAlignment) { Drawable = drawable; }
        public ImageSpan(Android.Content.Context context, int resourceId, SpanAlign verticalAlignment) : base(verticalAlignment) { Drawable = new Android.Graphics.Drawables.ResourceDrawable(resourceId); }
        public ImageSpan(Android.Content.Context context, int resourceId) : this(context, resourceId, SpanAlign.Bottom) { }
        public ImageSpan(Android.Content.Context context, Bitmap b, SpanAlign verticalAlignment) : base(verticalAlignment) { Drawable = new Android.Graphics.Drawables.BitmapDrawable(b); }
        public ImageSpan(Android.Graphics.Drawables.Drawable drawable) : this(drawable, SpanAlign.Bottom) { }
        public Android.Graphics.Drawables.Drawable Drawable { get; }
    }
    /// <summary>A span a tap runs: <see cref="OnClick"/> is called by whoever performs the tap (e.g. a test).</summary>
    public abstract class ClickableSpan : CharacterStyle
    {
        protected ClickableSpan() { }
        public abstract void OnClick(View widget);
        public override void UpdateDrawState(TextPaint ds) { ds.UnderlineText = true; }
    }
}
