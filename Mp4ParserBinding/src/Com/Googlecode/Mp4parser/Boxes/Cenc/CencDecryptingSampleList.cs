/*
 * Presents the Java CencDecryptingSampleList as a managed Java.Util.AbstractList whose get and
 * size calls go to the Java object. Neither type shown here has a public constructor, so instances
 * come from wrapping Java objects that already exist. Get returns each element as a plain
 * Java.Lang.Object, even though the Java method is declared to return a Sample. The static n_
 * functions let Java call back into managed overrides of Get and Size, through delegates cached on
 * first request.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Cenc {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='CencDecryptingSampleList']"
	[global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/cenc/CencDecryptingSampleList", DoNotGenerateAcw=true)]
	public class CencDecryptingSampleList : global::Java.Util.AbstractList {


		/// <summary>
		/// JNI class handle for CencDecryptingSampleList, taken from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor: it wraps a Java list that already exists, and transfer decides
		/// whether this peer takes over the reference.
		/// </summary>
		protected CencDecryptingSampleList (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate cache for the get(int) callback, set up by GetGet_IHandler on first request.
		/// </summary>
		static Delegate cb_get_I;
#pragma warning disable 0169
		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Get_I);
			return cb_get_I;
		}

		/// <summary>
		/// Java-side entry for get(int) when a managed subclass overrides Get; index is passed
		/// through unchanged.
		/// </summary>
		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Cenc.CencDecryptingSampleList __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Cenc.CencDecryptingSampleList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed element from the override into a local JNI reference for the
			// Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Get (index));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='CencDecryptingSampleList']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("get", "(I)Lcom/googlecode/mp4parser/authoring/Sample;", "GetGet_IHandler")]
		public unsafe override global::Java.Lang.Object? Get (int index)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				// The index goes in as the single int argument; the Java method's declared return
				// type is the Sample class.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("get.(I)Lcom/googlecode/mp4parser/authoring/Sample;", this, __args);
				// The element is wrapped as a general Java.Lang.Object, so a caller that needs the
				// sample type must convert it itself.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Size);
			return cb_size;
		}

		/// <summary>
		/// Java-side entry for size(), returning the managed override's count.
		/// </summary>
		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Cenc.CencDecryptingSampleList __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Cenc.CencDecryptingSampleList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Size ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='CencDecryptingSampleList']/method[@name='size' and count(parameter)=0]"
		[global::Android.Runtime.Register ("size", "()I", "GetSizeHandler")]
		public unsafe override int Size ()
		{
			try {
				// Asks the Java list for its element count.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("size.()I", this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Lookup table binding this type to its Java class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/googlecode/mp4parser/boxes/cenc/CencDecryptingSampleList", typeof (CencDecryptingSampleList));
	}
}
