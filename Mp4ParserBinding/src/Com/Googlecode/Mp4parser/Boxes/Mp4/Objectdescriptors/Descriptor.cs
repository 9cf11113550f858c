using System;

using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='Descriptor']"
	[global::Android.Runtime.Annotation ("com.googlecode.mp4parser.boxes.mp4.objectdescriptors.Descriptor")]
	public class DescriptorAttribute : global::System.Attribute {
		// Metadata.xml XPath attribute reference: path="//annotation[@type='Descriptor']/element[@name='objectTypeIndication']"
		[global::Android.Runtime.Register ("objectTypeIndication")]
		public int ObjectTypeIndication { get; set; }

		// Metadata.xml XPath attribute reference: path="//annotation[@type='Descriptor']/element[@name='tags']"
		[global::Android.Runtime.Register ("tags")]
		public int[]? Tags { get; set; }
	}
}
