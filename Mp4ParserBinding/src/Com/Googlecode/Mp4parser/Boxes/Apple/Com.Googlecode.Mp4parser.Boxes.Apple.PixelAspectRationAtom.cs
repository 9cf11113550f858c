/*
 * Exposes a Java MP4 box class to .NET by forwarding each member across JNI and routing Java's
 * calls back into managed overrides. Calls from .NET go through the shared static _members, which
 * invokes the Java virtual method named by a "name.signature" key. Calls from Java arrive at the
 * static n_ methods, which find the managed wrapper for the Java object and call its virtual
 * member, so a managed subclass can answer. Each n_ method is reached through a handler getter
 * named in a Register attribute; the getter creates its delegate on first request and caches it in
 * a static field.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='PixelAspectRationAtom']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/PixelAspectRationAtom", DoNotGenerateAcw=true)]
	public partial class PixelAspectRationAtom : global::Com.Googlecode.Mp4parser.AbstractBox
	{
		/// <summary>
		/// Same handle as ThresholdClass: the JNI class reference held by _members for the Java
		/// class this wrapper binds.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the shared _members lets base-class helpers resolve methods against this
			// Java class rather than the parent box class.
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, reports which Java class and managed type this wrapper
			// stands for, both taken from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the wrapper takes ownership of
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected PixelAspectRationAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='PixelAspectRationAtom']/constructor[@name='PixelAspectRationAtom' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PixelAspectRationAtom () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, so creating another here
			// would produce a second, orphaned instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type rather than this class lets a managed subclass get its
				// own Java counterpart; the "()V" signature matches the empty argument list.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// TransferLocalRef makes the wrapper take over the local reference returned by the
				// start step as its own handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction of the Java object only after the handle is attached, so
				// the wrapper can already be found if Java calls back during construction.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Stays null until GetGetContentSizeHandler first runs, then holds the delegate Java uses
		/// to reach n_GetContentSize.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point when Java calls getContentSize: resolves the managed wrapper without taking
		/// ownership of the reference and returns the managed ContentSize, so an override in a
		/// subclass decides the result.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// The null-forgiving operator assumes a wrapper can always be found for the incoming
			// reference.
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.PixelAspectRationAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the size by invoking Java's getContentSize, whose "()J" signature returns a 64-bit
		/// value matching this long.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='PixelAspectRationAtom']/method[@name='getContentSize' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					// Virtual invocation means a Java subclass override of getContentSize is
					// honoured, not only this class's version.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java's _parseDetails lands here; content may be null if Java passes null, and is handed
		/// on unchanged to the managed override.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.PixelAspectRationAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var content = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='PixelAspectRationAtom']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			try {
				// One argument slot on the stack, matching the single ByteBuffer parameter; it is
				// released when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the managed buffer wrapper reachable until the Java call returns, so its
				// handle cannot be released while Java is still using it.
				global::System.GC.KeepAlive (content);
			}
		}

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java's getContent lands here; the buffer reference is wrapped without taking ownership
		/// and passed to the managed GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.PixelAspectRationAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var byteBuffer = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='PixelAspectRationAtom']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			// Marshals the buffer exactly as _parseDetails does, then dispatches to Java's
			// getContent with the "(Ljava/nio/ByteBuffer;)V" signature.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		static Delegate cb_gethSpacing;
#pragma warning disable 0169
		static Delegate GetGethSpacingHandler ()
		{
			if (cb_gethSpacing == null)
				cb_gethSpacing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GethSpacing);
			return cb_gethSpacing;
		}

		/// <summary>
		/// Java's gethSpacing lands here and returns whatever the managed GethSpacing gives, so a
		/// managed override replaces the Java result.
		/// </summary>
		static int n_GethSpacing (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.PixelAspectRationAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GethSpacing ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='PixelAspectRationAtom']/method[@name='gethSpacing' and count(parameter)=0]"
		[global::Android.Runtime.Register ("gethSpacing", "()I", "GetGethSpacingHandler")]
		public virtual unsafe int GethSpacing ()
		{
			try {
				// The "()I" signature means Java returns a 32-bit int, read back directly as the
				// result.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("gethSpacing.()I", this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_getvSpacing;
#pragma warning disable 0169
		static Delegate GetGetvSpacingHandler ()
		{
			if (cb_getvSpacing == null)
				cb_getvSpacing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetvSpacing);
			return cb_getvSpacing;
		}

		static int n_GetvSpacing (IntPtr jnienv, IntPtr native__this)
		{
			// Same lookup as the other callbacks: the wrapper is found, not created with
			// ownership, for the incoming object reference.
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.PixelAspectRationAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetvSpacing ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='PixelAspectRationAtom']/method[@name='getvSpacing' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getvSpacing", "()I", "GetGetvSpacingHandler")]
		public virtual unsafe int GetvSpacing ()
		{
			try {
				// Reads the vertical value through Java's getvSpacing with the same int
				// marshalling used for the horizontal getter.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getvSpacing.()I", this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_sethSpacing_I;
#pragma warning disable 0169
		static Delegate GetSethSpacing_IHandler ()
		{
			if (cb_sethSpacing_I == null)
				cb_sethSpacing_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SethSpacing_I);
			return cb_sethSpacing_I;
		}

		/// <summary>
		/// Java's sethSpacing lands here and forwards the raw int to the managed setter.
		/// </summary>
		static void n_SethSpacing_I (IntPtr jnienv, IntPtr native__this, int hSpacing)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.PixelAspectRationAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SethSpacing (hSpacing);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='PixelAspectRationAtom']/method[@name='sethSpacing' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("sethSpacing", "(I)V", "GetSethSpacing_IHandler")]
		public virtual unsafe void SethSpacing (int hSpacing)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// An int is passed by value, so unlike the buffer methods no reference needs to be
				// kept alive after the call.
				__args [0] = new JniArgumentValue (hSpacing);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sethSpacing.(I)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_setvSpacing_I;
#pragma warning disable 0169
		static Delegate GetSetvSpacing_IHandler ()
		{
			if (cb_setvSpacing_I == null)
				cb_setvSpacing_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetvSpacing_I);
			return cb_setvSpacing_I;
		}

		static void n_SetvSpacing_I (IntPtr jnienv, IntPtr native__this, int vSpacing)
		{
			// Java's setvSpacing lands here and forwards the raw int to the managed setter.
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.PixelAspectRationAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetvSpacing (vSpacing);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='PixelAspectRationAtom']/method[@name='setvSpacing' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setvSpacing", "(I)V", "GetSetvSpacing_IHandler")]
		public virtual unsafe void SetvSpacing (int vSpacing)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (vSpacing);
				// Dispatches virtually to Java's setvSpacing with the "(I)V" signature; the value
				// is stored or checked only by the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setvSpacing.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type once, when the type is first used; every
		/// "name.signature" key above is looked up through it and must match the Java declaration
		/// exactly to be found.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/PixelAspectRationAtom", typeof (PixelAspectRationAtom));
	}
}
