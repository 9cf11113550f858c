/*
 * Wraps the abstract Java class com.googlecode.mp4parser.FullContainerBox for .NET. Flags and
 * Version are each a property backed by a Java getter/setter pair, with n_* callbacks that route
 * Java calls into managed overrides. The protected ParseVersionAndFlags and WriteVersionAndFlags
 * call this exact Java class's implementation to read and write the version and flags from a
 * ByteBuffer. Because the class is abstract, FullContainerBoxInvoker wraps Java instances whose
 * concrete class has no managed binding.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser {
	/// <summary>
	/// <para>Derivation of <c> AbstractContainerBox </c> that also provides flags and version properties  </para>
	/// </summary>
	/// <remarks>
	/// <para>Derivation of <c> AbstractContainerBox </c> that also provides flags and version properties  </para>
	/// <para>
	/// Container box containing other boxes</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/FullContainerBox", DoNotGenerateAcw=true)]
	public abstract class FullContainerBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox, global::Com.Coremedia.Iso.Boxes.IFullBox {
		/// <summary>
		/// Shared JNI class and method-ID cache for every call in this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/FullContainerBox", typeof (FullContainerBox));

		/// <summary>
		/// Raw JNI class handle. The new modifier hides the base container's class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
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

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. Subclasses and FullContainerBoxInvoker use it.
		/// </summary>
		protected FullContainerBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field is used in Binding Callbacks.")]
		static Delegate? cb_getFlags;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate used when Java calls getFlags() on a managed
		/// subclass.
		/// </summary>
		static Delegate GetGetFlagsHandler ()
		{
			if (cb_getFlags is null)
				cb_getFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFlags);
			return cb_getFlags;
		}

		/// <summary>
		/// Reads the managed Flags property, so a managed override decides what Java sees.
		/// </summary>
		static int n_GetFlags (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Flags;
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Caches its delegate in cb_setFlags_I, a static field declared further down. Declaration
		/// order does not matter for static fields.
		/// </summary>
		static Delegate GetSetFlags_IHandler ()
		{
			if (cb_setFlags_I is null)
				cb_setFlags_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFlags_I);
			return cb_setFlags_I;
		}

		static void n_SetFlags_I (IntPtr jnienv, IntPtr native__this, int flags)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigning the property runs any managed override of the Flags setter.
			__this.Flags = flags;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FullContainerBox']/method[@name='getFlags' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FullContainerBox']/method[@name='setFlags' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Flags {
			// Each accessor carries its own Register attribute, so getFlags and setFlags connect
			// to their handlers separately.
			[global::Android.Runtime.Register ("getFlags", "()I", "GetGetFlagsHandler")]
			get  {
				try {
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getFlags.()I", this, null);
					return __ret;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setFlags", "(I)V", "GetSetFlags_IHandler")]
			set  {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// value is passed as a Java int unchanged. Any range checking happens only on
					// the Java side.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setFlags.(I)V", this, __args);
				} finally {
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field is used in Binding Callbacks.")]
		static Delegate? cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion is null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Reads the managed Version property on behalf of a Java caller.
		/// </summary>
		static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Version;
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetVersion_IHandler ()
		{
			if (cb_setVersion_I is null)
				cb_setVersion_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVersion_I);
			return cb_setVersion_I;
		}

		/// <summary>
		/// Routes Java setVersion calls into the managed Version setter.
		/// </summary>
		static void n_SetVersion_I (IntPtr jnienv, IntPtr native__this, int version)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Version = version;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FullContainerBox']/method[@name='getVersion' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FullContainerBox']/method[@name='setVersion' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Version {
			[global::Android.Runtime.Register ("getVersion", "()I", "GetGetVersionHandler")]
			get  {
				try {
					// Gets the version from Java as an int via getVersion().
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getVersion.()I", this, null);
					return __ret;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setVersion", "(I)V", "GetSetVersion_IHandler")]
			set  {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the new version to Java setVersion(int) without any managed
					// validation.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setVersion.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Backing caches for the two setter handlers above.
		/// </summary>
		static Delegate? cb_setFlags_I;
		static Delegate? cb_setVersion_I;
		/// <summary>
		/// Passes the type string to the Java constructor and deletes the temporary Java string
		/// afterwards. As an abstract class, it is reached only through a derived constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe FullContainerBox (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			var native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				// GetType() gives the concrete managed subclass, whose Java type is created rather
				// than the abstract one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FullContainerBox']/method[@name='parseVersionAndFlags' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("parseVersionAndFlags", "(Ljava/nio/ByteBuffer;)J", "")]
		protected unsafe long ParseVersionAndFlags (global::Java.Nio.ByteBuffer? content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				// Calls FullContainerBox's own Java parseVersionAndFlags nonvirtually, so Java
				// subclass overrides are bypassed. The connector in its Register attribute is
				// empty, so Java cannot route this call to managed code. It returns the Java long
				// as is.
				var __result = _members.InstanceMethods.InvokeNonvirtualInt64Method ("parseVersionAndFlags.(Ljava/nio/ByteBuffer;)J", this, __args);
				return __result;
			} finally {
				// Keeps content's wrapper reachable until the Java call has used its handle.
				global::System.GC.KeepAlive (content);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FullContainerBox']/method[@name='writeVersionAndFlags' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("writeVersionAndFlags", "(Ljava/nio/ByteBuffer;)V", "")]
		protected unsafe void WriteVersionAndFlags (global::Java.Nio.ByteBuffer? bb)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
				// Calls this class's writeVersionAndFlags nonvirtually, passing bb, or a null
				// reference when bb is null.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("writeVersionAndFlags.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (bb);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FullContainerBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/FullContainerBox", DoNotGenerateAcw=true)]
	internal class FullContainerBoxInvoker : FullContainerBox {
		/// <summary>
		/// Used by the runtime to wrap a Java FullContainerBox whose concrete class has no managed
		/// binding, since the abstract type cannot be instantiated.
		/// </summary>
		public FullContainerBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate cache registered against FullContainerBoxInvoker, so ThresholdType reports
		/// the invoker type. ThresholdClass is inherited unchanged.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/FullContainerBox", typeof (FullContainerBoxInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
