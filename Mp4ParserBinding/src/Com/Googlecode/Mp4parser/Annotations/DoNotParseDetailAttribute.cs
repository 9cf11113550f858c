/*
 * Empty managed attribute mapped onto a Java annotation type; it holds no data or logic.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Annotations
{
	[Annotation ("com.googlecode.mp4parser.annotations.DoNotParseDetail")]
	public class DoNotParseDetailAttribute : Attribute
	{
		public DoNotParseDetailAttribute ()
		{
		}
	}
}
