/*
 * Gives the abstract string data box a concrete managed type, so Java instances that have no
 * managed subclass can still be wrapped. Every member is inherited and calls Java through the
 * base.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Apple {

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/Utf8AppleDataBox", DoNotGenerateAcw=true)]
	internal class Utf8AppleDataBoxInvoker : Utf8AppleDataBox {

		/// <summary>
		/// Only wraps an existing Java reference; it has no path that creates a Java object.
		/// </summary>
		public Utf8AppleDataBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Ties the same Java class name to the invoker type; the JniPeerMembers and ThresholdType
		/// overrides above return it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/Utf8AppleDataBox", typeof (Utf8AppleDataBoxInvoker));
	}
}
