/*
 * Static helpers for Android screens. They style a SearchView and forward its query changes,
 * measure the screen and decide phone or tablet, set orientation, convert dp and px, and build
 * clickable "more/less" and suffix text. They also load an organization logo with a default
 * fallback. OnSearch holds the callback from the latest InitSearchView call, so every search view
 * subscribed through it reports to that one callback. MakeTextViewResizable and
 * AddExpandCollapseView call each other. The first waits for layout and trims the text. The second
 * adds a tappable toggle whose click restores the full text from the view's Tag and calls
 * MakeTextViewResizable again with the opposite state.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content.Res;
using AndroidX.Core.Content;
using GarvaRel.Shared.Utils;
using Java.Lang;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Views;

namespace GarvaRel.Core.Android.Source.Utils
{
	public static class ActivityUtils
	{
		/// <summary>
		/// Replaced on each InitSearchView call; SearchView_QueryTextChange reads it at event time,
		/// so earlier subscribed views also report to the newest callback.
		/// </summary>
		private static Action<string> OnSearch = null;
		private static readonly string ELLIPSIS = "...";
		/// <summary>
		/// Keeps the latest layout listener made by MakeTextViewResizable; each call replaces it.
		/// </summary>
		private static GlobalLayoutListener l = null;
		public static void InitSearchView(Context context, SearchView searchView, Action<string> OnQueryTextChanged, string hint)
		{
			OnSearch = OnQueryTextChanged;
			int searchPlateID, searchTextViewId, searchIcon, searchClose;
			// These internal child views of SearchView are found by their framework resource
			// names, so the plate, text field, search icon and close button can be recolored.
			searchTextViewId = context.Resources.GetIdentifier("android:id/search_src_text", null, null);
			searchPlateID = context.Resources.GetIdentifier("android:id/search_plate", null, null);
			searchIcon = context.Resources.GetIdentifier("android:id/search_mag_icon", null, null);
			searchClose = context.Resources.GetIdentifier("android:id/search_close_btn", null, null);
			View textView = searchView.FindViewById(searchPlateID);
			EditText editText = searchView.FindViewById<EditText>(searchTextViewId);
			ImageView searchImageView = searchView.FindViewById<ImageView>(searchIcon);
			ImageView closeIconView = searchView.FindViewById<ImageView>(searchClose);
			textView.SetBackgroundColor(new Color(ContextCompat.GetColor(context, Resource.Color.colorPrimary)));
			searchImageView.ImageTintList= ColorStateList.ValueOf(new Color(ContextCompat.GetColor(context, Resource.Color.assetColor)));
			closeIconView.ImageTintList= ColorStateList.ValueOf(new Color(ContextCompat.GetColor(context, Resource.Color.assetColor)));
			searchView.SetQueryHint(hint);
			searchView.SetIconifiedByDefault(false);
			searchView.Focusable = true;
			// The handler is a named static method so UnSubscribeFromSearchView can remove it;
			// subscribing the same view twice adds it twice.
			searchView.QueryTextChange += SearchView_QueryTextChange;
		}

		private static void SearchView_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
		{
			OnSearch?.Invoke(e.NewText);
		}

		public static void UnSubscribeFromSearchView(SearchView searchView)
		{
			searchView.QueryTextChange -= SearchView_QueryTextChange;
		}

		public static bool CheckIfApplicationRunning(this Context context)
		{
			// Returns true as soon as any running process has the fixed name below, false if none
			// does.
			var processInfos = ((ActivityManager)context.GetSystemService(Context.ActivityService)).RunningAppProcesses;
			for (int i = 0; i < processInfos.Count; i++)
			{
				if (processInfos[i].ProcessName.Equals("com.garvarel.panic"))
					return true;
			}
			return false;
		}

		public static bool IsTabletDevice(this Activity context)
		{
			try
			{
				DisplayMetrics dm = context.Resources.DisplayMetrics;
				// Width and height in inches come from pixels divided by dots per inch. For
				// example, 1080 px at 420 dpi is about 2.57 in and 2340 px is about 5.57 in,
				// giving a diagonal near 6.14 in, which is a phone.
				float x = (float)(dm.WidthPixels / dm.Xdpi);
				float y = (float)(dm.HeightPixels / dm.Ydpi);
				var diagonal = System.Math.Sqrt(System.Math.Pow(x, 2) + System.Math.Pow(y, 2));
				// The 7-inch threshold is inclusive.
				return diagonal >= 7;
			}
			catch
			{
				// Any failure while reading metrics is reported as a phone.
				return false;
			}
		}

		/// <summary>
		/// Same computation, but it reads the application context's metrics for callers that have
		/// no Activity.
		/// </summary>
		public static bool IsTabletDevice()
		{
			try
			{
				DisplayMetrics dm = global::Android.App.Application.Context.Resources.DisplayMetrics;
				float x = (float)(dm.WidthPixels / dm.Xdpi);
				float y = (float)(dm.HeightPixels / dm.Ydpi);
				var diagonal = System.Math.Sqrt(System.Math.Pow(x, 2) + System.Math.Pow(y, 2));
				return diagonal >= 7;
			}
			catch
			{
				return false;
			}
		}
		public static int ScreenWidthPx(this Activity context)
		{
			return context.Resources.DisplayMetrics.WidthPixels;
		}
		public static int ScreenHeightPx(this Activity context)
		{
			return context.Resources.DisplayMetrics.HeightPixels;
		}

		public static int ScreenWidthDp(this Activity context)
		{ 
			// Pixels divided by density, truncated; 1080 px at density 2.625 gives 411 dp.
			return (int)(context.Resources.DisplayMetrics.WidthPixels / context.Resources.DisplayMetrics.Density);
		}
		public static int ScreenHeightDp(this Activity context)
		{
			return (int)(context.Resources.DisplayMetrics.HeightPixels / context.Resources.DisplayMetrics.Density);
		}

		public static void UpdateActivitySupportedOrientationAccordingToDeviceType(this Activity context)
		{
			// Tablets follow the user's rotation setting, while phones are held in portrait.
			if (context.IsTabletDevice())
				context.RequestedOrientation = ScreenOrientation.FullUser;
			else
				context.RequestedOrientation = ScreenOrientation.Portrait;
		}

		public static void LockDeviceOrientation(this Activity activity, SurfaceOrientation rotation)
		{
			// Phones are left unchanged; on tablets a rotation of 90 or 270 locks landscape, and
			// any other rotation locks portrait.
			if (activity.IsTabletDevice())
			{
				bool isLandscape = rotation == SurfaceOrientation.Rotation90 || rotation == SurfaceOrientation.Rotation270;
				activity.RequestedOrientation = isLandscape ? ScreenOrientation.Landscape : ScreenOrientation.Portrait;
			}
		}

        public static int dpToPx(this Activity context, int dp)
		{
			// Truncates toward zero; 10 dp at density 2.625 gives 26 px.
			return (int)(dp * context.Resources.DisplayMetrics.Density);
		}

		public static int pxToDp(this Activity context, int px)
		{
			return (int)(px / context.Resources.DisplayMetrics.Density);
		}

		public static void MakeTextViewResizable(this Context context, AHTextView tv, int maxLines, string expandText, bool viewMore)
		{
			// Tag keeps the full untrimmed text, which the toggle click restores before
			// re-measuring.
			tv.Tag = tv.Text;
			var vto = tv.ViewTreeObserver;
			GlobalLayoutListener listener = null;
			// LineCount and Layout are only valid after layout, so the work runs in a
			// global-layout callback. The local variable lets the lambda remove its own listener,
			// making it run once per call.
			l = listener = new GlobalLayoutListener(()=>
			{

				tv.ViewTreeObserver.RemoveOnGlobalLayoutListener(listener);
				var text = tv.Text;
				// A maxLines of zero or less means the full text is shown; the toggle is appended
				// only when that text spans more than 5 lines.
				if (maxLines <= 0 && tv.LineCount > 5)
				{
					text = tv.Text + " " + expandText;
					tv.Text = text;
					// LinkMovementMethod is what makes the clickable span react to taps.
					tv.MovementMethod = new LinkMovementMethod();
					tv.SetText(AddExpandCollapseView(context, tv.Text, tv, expandText, viewMore), TextView.BufferType.Spannable);
				}
				else if (maxLines > 0 && tv.LineCount > maxLines)
				{
					// The collapsed case: the text is cut to fit maxLines, ending with the
					// ellipsis and the toggle text.
					text = TrimText(context, tv, maxLines, expandText);

					tv.Text = text;
					tv.MovementMethod = new LinkMovementMethod();
					tv.SetText(AddExpandCollapseView(context, tv.Text, tv, expandText, viewMore), TextView.BufferType.Spannable);
				}
			}
			);
			
			tv.ViewTreeObserver.AddOnGlobalLayoutListener(l);
		}

		/// <summary>
		/// When the text contains the toggle, its last occurrence becomes clickable. A click with
		/// isExpanded true shows the full text with the "less" label; with false it shows 5 lines
		/// with the "more" label. The flag is negated for the next call, so clicks alternate.
		/// Without the toggle, the plain text is returned.
		/// </summary>
		private static SpannableStringBuilder AddExpandCollapseView(Context context, string text, AHTextView textView, string textTobeAppend, bool isExpanded)
		{
			var maxLine = 5;
			SpannableStringBuilder ssb = new SpannableStringBuilder(text);

			if (text.Contains(textTobeAppend))
			{
				var clickableSpan = new MoreLessClickableSpan(() =>
				{

					if (isExpanded)
					{
						maxLine = -1;
						textTobeAppend = Res.strings.less;
					}
					else
					{
						maxLine = 5;
						textTobeAppend = Res.strings.more;
					}

					// Reassigning the same layout params requests a new layout pass, so the
					// listener added by the next MakeTextViewResizable call fires.
					textView.LayoutParameters = textView.LayoutParameters;
					textView.SetText(textView.Tag.ToString(), TextView.BufferType.Spannable);
					textView.Invalidate();
					MakeTextViewResizable(context, textView, maxLine, textTobeAppend, !isExpanded);

				});

				ssb.SetSpan(clickableSpan, text.LastIndexOf(textTobeAppend), text.LastIndexOf(textTobeAppend) + textTobeAppend.Length, 0);
			}
			return ssb;
		}


		private static string TrimText(Context context, AHTextView tv, int maxLines, string expandText)
		{
			// Index is the end of the last allowed line. For example, a line end of 120 and a
			// 9-character expandText first give a cut at 120 - 3 - 9 = 108 characters, whose line
			// count is then measured at the view's width.
			var index = tv.Layout.GetLineEnd(maxLines - 1);
			var val = tv.TextFormatted.SubSequence(0, index - ELLIPSIS.Length - expandText.Length) + ELLIPSIS + expandText;
			var numberoflines = new StaticLayout(val, tv.Paint, tv.Width, global::Android.Text.Layout.Alignment.AlignNormal, 1.0f, 0.0f, false).LineCount;

			// If the candidate fits in fewer lines, or in exactly maxLines with the last line
			// narrower than the available width, it keeps text up to index - 1. If it overflows,
			// it cuts a further Left/2 characters.
			if (numberoflines < maxLines)
			{
				val = tv.TextFormatted.SubSequence(0, index - 1) + ELLIPSIS + expandText;
			}
			else if (numberoflines == maxLines)
			{
				var screenWidth = context.GetDeviceWidth() - (2 * tv.Left) - (int)(tv.Paint.MeasureText(ELLIPSIS + expandText));
				if (tv.Layout.GetLineWidth(maxLines - 1) < screenWidth)
				{
					val = tv.TextFormatted.SubSequence(0, index - 1) + ELLIPSIS + expandText;
				}
			}
			else if (numberoflines > maxLines)
			{
				val = tv.TextFormatted.SubSequence(0, index - (ELLIPSIS.Length + expandText.Length + tv.Left / 2)) + ELLIPSIS + expandText;

			}
			return val;
		}

		/// <summary>
		/// Appends the suffix and makes just that range clickable and bold; for example, text of
		/// length 20 with a 6-character suffix gives span 20 to 26. Exclusive flags keep text later
		/// inserted at either edge outside the spans.
		/// </summary>
		public static SpannableStringBuilder BLEButtonDetailsInfoText(string text, string textTobeAppend, Action OnClick)
		{
			SpannableStringBuilder ssb = new SpannableStringBuilder(text);
			var relativelIndex = text.Length;
			ssb.Append(textTobeAppend);
			var clickableSpan = new MoreLessClickableSpan(OnClick);
			ssb.SetSpan(clickableSpan, relativelIndex, relativelIndex + textTobeAppend.Length, SpanTypes.ExclusiveExclusive);
			ssb.SetSpan(new StyleSpan(TypefaceStyle.Bold), relativelIndex, relativelIndex + textTobeAppend.Length, SpanTypes.ExclusiveExclusive);
			return ssb;
		}

		public static void LoadImageFromUrl(ImageView ivOrgIcon, string filename)
		{
			// A null or empty filename, or a bitmap that cannot be loaded, shows the default
			// organization icon; the accessibility description is set in every case.
			if (!string.IsNullOrEmpty(filename))
			{
				var bitmap = DiContainer.Default.Resolve<IFileSystemAndroidHelper>().GetBitmap(filename);
				if (bitmap != null)
					ivOrgIcon.SetImageBitmap(bitmap);
				else
					ivOrgIcon.SetImageResource(Resource.Drawable.ic_default_org);
			}
			else
			{
				ivOrgIcon.SetImageResource(Resource.Drawable.ic_default_org);
			}

			ivOrgIcon.ContentDescription = Res.accessibility.general_organization_logo;
		}
	}
}
