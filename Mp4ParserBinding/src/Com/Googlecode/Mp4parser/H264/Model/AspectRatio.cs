/*
 * Exposes the Java AspectRatio class to managed code. The static ExtendedSAR property, the Value
 * getter and the static FromValue factory each forward to the matching Java member through the
 * shared _members table. Any Java reference that comes back is wrapped in a managed peer. The
 * n_GetValue callback and its cached delegate let Java reach a managed override of Value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='AspectRatio']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/model/AspectRatio", DoNotGenerateAcw=true)]
	public partial class AspectRatio : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='AspectRatio']/field[@name='Extended_SAR']"
		[Register ("Extended_SAR")]
		public static global::Com.Googlecode.Mp4parser.H264.Model.AspectRatio ExtendedSAR {
			// Each read fetches the static Java field again rather than caching it. GetObject
			// takes over the returned local reference and yields the managed peer for it.
			get {
				const string __id = "Extended_SAR.Lcom/googlecode/mp4parser/h264/model/AspectRatio;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.AspectRatio> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// JNI class handle of the bound Java class, read from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ThresholdType and ThresholdClass tell the runtime which managed type and Java class this
		/// binding covers, so calls on subclasses can be routed correctly.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance. transfer says whether this
		/// wrapper takes over that reference; no Java constructor runs.
		/// </summary>
		protected AspectRatio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static Delegate? cb_getValue;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_GetValue on first use and caches it in cb_getValue, so later
		/// registrations reuse the same instance.
		/// </summary>
		static Delegate GetGetValueHandler ()
		{
			if (cb_getValue is null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetValue);
			return cb_getValue;
		}

		/// <summary>
		/// Entry point from Java when getValue is called on an object whose managed type overrides
		/// Value. DoNotTransfer leaves the this reference owned by the JNI caller.
		/// </summary>
		static int n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.AspectRatio> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Value;
		}
#pragma warning restore 0169

		public virtual unsafe int Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='AspectRatio']/method[@name='getValue' and count(parameter)=0]"
			[Register ("getValue", "()I", "GetGetValueHandler")]
			get {
				const string __id = "getValue.()I";

				try {
					// For an instance of a managed subclass, the runtime calls the Java getValue
					// non-virtually. This keeps a subclass override that reads base.Value from
					// looping back into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='AspectRatio']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("fromValue", "(I)Lcom/googlecode/mp4parser/h264/model/AspectRatio;", "")]
		public static unsafe global::Com.Googlecode.Mp4parser.H264.Model.AspectRatio FromValue (int value)
		{
			const string __id = "fromValue.(I)Lcom/googlecode/mp4parser/h264/model/AspectRatio;";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The int is passed as the single JNI argument, and the factory's result arrives
				// as a local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef lets GetObject release that local reference after mapping it to
				// a managed peer.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.AspectRatio> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Shared by every member here. Field and method IDs are looked up through it by the __id
		/// strings, each of which joins the Java member name to its JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/model/AspectRatio", typeof (AspectRatio));
	}
}
