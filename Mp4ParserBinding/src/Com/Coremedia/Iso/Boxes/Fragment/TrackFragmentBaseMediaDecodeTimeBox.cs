/*
 * Exposes a Java box class to C# through JNI, so that managed code can create it, read and write
 * its base media decode time, query its content size, and have it parse from or write into a Java
 * ByteBuffer. Each managed member forwards to the matching Java method through the shared _members
 * table, using the method's JNI name and signature. Each Java method that a managed subclass may
 * override has a static callback pair. The Get...Handler method builds and caches a delegate, and
 * the n_ method looks up the managed peer and calls its virtual member, so Java calls reach
 * managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Fragment {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/TrackFragmentBaseMediaDecodeTimeBox", DoNotGenerateAcw=true)]
	public partial class TrackFragmentBaseMediaDecodeTimeBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// JNI class handle of the Java type, taken from the shared _members table so that every
		/// use sees the same class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that all of the XAPeerMembers instances are trimmer-rooted when trimming.")]
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the per-class table makes inherited binding code resolve methods against
			// this Java class rather than the base box class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The runtime compares this class and ThresholdType with the instance's actual types
			// to decide whether a call may go straight to the Java method or must be dispatched
			// virtually so a managed subclass override can run.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that all of the XAPeerMembers instances are trimmer-rooted when trimming.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected TrackFragmentBaseMediaDecodeTimeBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the Java type name and managed type used to look up and cache method IDs for this
		/// class. The constructor and every property and method in the class route through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/boxes/fragment/TrackFragmentBaseMediaDecodeTimeBox", typeof (TrackFragmentBaseMediaDecodeTimeBox));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']/constructor[@name='TrackFragmentBaseMediaDecodeTimeBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TrackFragmentBaseMediaDecodeTimeBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and is bound to this wrapper,
			// so creating another would leave two Java instances.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Creates the Java object for the runtime type, so a managed subclass gets its own
				// Java counterpart. SetHandle must then bind the reference before
				// FinishCreateInstance runs the no-argument Java constructor on it.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getter callback; it stays null until the runtime
		/// first asks for the handler.
		/// </summary>
		static Delegate? cb_getBaseMediaDecodeTime;
#pragma warning disable 0169
		static Delegate GetGetBaseMediaDecodeTimeHandler ()
		{
			// Creates the delegate once and reuses it on later requests; the _JniMarshal_PP_J
			// shape takes the JNI environment and this and returns a long.
			if (cb_getBaseMediaDecodeTime == null)
				cb_getBaseMediaDecodeTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetBaseMediaDecodeTime);
			return cb_getBaseMediaDecodeTime;
		}

		static long n_GetBaseMediaDecodeTime (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference belongs to the Java caller, so the lookup must not take
			// or release it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual property, so a managed override of the getter is what Java
			// sees.
			return __this.BaseMediaDecodeTime;
		}
#pragma warning restore 0169

		static Delegate? cb_setBaseMediaDecodeTime_J;
#pragma warning disable 0169
		static Delegate GetSetBaseMediaDecodeTime_JHandler ()
		{
			if (cb_setBaseMediaDecodeTime_J == null)
				cb_setBaseMediaDecodeTime_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetBaseMediaDecodeTime_J);
			return cb_setBaseMediaDecodeTime_J;
		}

		static void n_SetBaseMediaDecodeTime_J (IntPtr jnienv, IntPtr native__this, long baseMediaDecodeTime)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java long arrives unchanged as a C# long; no range check is made here.
			__this.BaseMediaDecodeTime = baseMediaDecodeTime;
		}
#pragma warning restore 0169

		public virtual unsafe long BaseMediaDecodeTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']/method[@name='getBaseMediaDecodeTime' and count(parameter)=0]"
			[Register ("getBaseMediaDecodeTime", "()J", "GetGetBaseMediaDecodeTimeHandler")]
			get {
				const string __id = "getBaseMediaDecodeTime.()J";
				try {
					// Calls the Java getter through its "()J" signature; the 64-bit result comes
					// back as a long with no conversion.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setBaseMediaDecodeTime", "(J)V", "GetSetBaseMediaDecodeTime_JHandler")]
			set {
				const string __id = "setBaseMediaDecodeTime.(J)V";
				try {
					// One stack slot holds the single long argument for the "(J)V" setter; it
					// lives only for this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reports the managed ContentSize, which by default calls back into Java's
			// getContentSize.
			return __this.ContentSize;
		}
#pragma warning restore 0169

		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				try {
					// Asks the Java object for the size of its box content. Any managed override
					// of this property replaces this call.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming buffer without owning its reference; the Java caller still
			// controls its lifetime.
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as IntPtr.Zero, which JNI treats as a Java null, so the
				// Java method decides what null means.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed buffer wrapper reachable until the Java call returns, so the
				// handle passed in the argument stays valid throughout.
				global::System.GC.KeepAlive (content);
			}
		}

		static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			// Hands the buffer to the virtual GetContent, so a managed override receives Java's
			// request to write the box content.
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-IntPtr.Zero mapping as in _parseDetails, even though the parameter
				// is declared non-nullable.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper reachable until the Java call has finished using its
				// handle.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

	}
}
