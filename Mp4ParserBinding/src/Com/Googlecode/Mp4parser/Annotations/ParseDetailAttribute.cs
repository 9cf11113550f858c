using System;
using Android.Runtime;
using Com.Googlecode.Mp4parser;
using Com.Googlecode.Mp4parser.Annotations;

namespace Com.Googlecode.Mp4parser.Annotations
{
    [Android.Runtime.Annotation("com.googlecode.mp4parser.annotations.ParseDetail")]
	public class ParseDetailAttribute : Attribute{
		/// <summary>
		/// The constructor takes no arguments and sets no fields, so applying the attribute carries
		/// no values.
		/// </summary>
		public ParseDetailAttribute() {
		}
    }
}
