/*
 * Wraps the Java class com.googlecode.mp4parser.FileDataSourceViaHeapImpl so .NET code can use it
 * as an IDataSource and ICloseable. Each public method packs its arguments into a stack-allocated
 * JniArgumentValue array and calls the Java method through the shared _members cache, keyed by
 * "name.signature". Calls also run the other way. Java reaches a managed override through a static
 * n_* callback, whose delegate a Get*Handler method builds and which the method's Register
 * attribute names. The constructors create the Java object only when the wrapper has no handle
 * yet, and they release or keep alive every reference they pass across.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser {
	/// <summary>
	/// Register binds this managed type to the Java class name. DoNotGenerateAcw means no Java
	/// wrapper class is produced for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/FileDataSourceViaHeapImpl", DoNotGenerateAcw=true)]
	public class FileDataSourceViaHeapImpl : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.IDataSource, global::Java.IO.ICloseable {
		/// <summary>
		/// Caches the JNI class lookup and the method IDs for every "name.signature" string used
		/// below. Passing typeof(FileDataSourceViaHeapImpl) makes this type the ManagedPeerType
		/// that ThresholdType reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/FileDataSourceViaHeapImpl", typeof (FileDataSourceViaHeapImpl));

		/// <summary>
		/// Raw JNI class handle for this Java type. The new modifier hides the member of the same
		/// name on the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field is used in Binding Callbacks.")]
		static Delegate? cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once, caches it, and returns the same instance on later calls.
		/// Keeping it in a static field stops the garbage collector from freeing a delegate that
		/// native code still points to. The Register attribute on Close names this method as the
		/// connector for Java calls to close().
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close is null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// JNI entry for close() on a managed subclass. It finds the existing managed peer for
		/// native__this with DoNotTransfer, because the JNI caller still owns that reference. It
		/// then calls the virtual Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceViaHeapImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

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
		/// Wraps an existing Java object. transfer says whether this wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected FileDataSourceViaHeapImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Ljava/io/File;)V", "")]
		public unsafe FileDataSourceViaHeapImpl (global::Java.IO.File f) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero. A non-zero handle here means a Java
			// object is already attached, so no second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null file is passed as a null JNI reference (IntPtr.Zero), so the Java
				// constructor receives null.
				__args [0] = new JniArgumentValue ((f == null) ? IntPtr.Zero : ((global::Java.Lang.Object) f).Handle);
				// Start, SetHandle and Finish must run in this order. The managed peer is
				// registered before the Java constructor finishes, so callbacks made during
				// construction find it. GetType() lets a managed subclass create its own Java
				// type. TransferLocalRef hands the returned local reference to the wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;)V", this, __args);
			} finally {
				// Keeps f's wrapper reachable until the JNI call returns, so its Java reference,
				// whose raw handle was copied into __args, cannot be released mid-call.
				global::System.GC.KeepAlive (f);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe FileDataSourceViaHeapImpl (string f) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Creates a Java string as a local reference. The finally block deletes it even if
			// construction throws, because JNI local references are a limited resource.
			var native_f = JNIEnv.NewString (f);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_f);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_f);
			}
		}

		/// <summary>
		/// Same creation sequence, with a FileChannel argument. A null channel becomes a null JNI
		/// reference.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/nio/channels/FileChannel;)V", "")]
		public unsafe FileDataSourceViaHeapImpl (global::Java.Nio.Channels.FileChannel fc) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((fc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fc).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/nio/channels/FileChannel;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/nio/channels/FileChannel;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (fc);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/nio/channels/FileChannel;Ljava/lang/String;)V", "")]
		public unsafe FileDataSourceViaHeapImpl (global::Java.Nio.Channels.FileChannel fc, string filename) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The filename string is converted first, so the finally block can release it. The
			// channel wrapper is kept alive until both arguments have been used.
			var native_filename = JNIEnv.NewString (filename);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((fc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fc).Handle);
				__args [1] = new JniArgumentValue (native_filename);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/nio/channels/FileChannel;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/nio/channels/FileChannel;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_filename);
				global::System.GC.KeepAlive (fc);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceViaHeapImpl']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			try {
				// Calls Java close() with no arguments. Any Java exception surfaces from this
				// call.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
			} finally {
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field is used in Binding Callbacks.")]
		static Delegate? cb_map_JJ;
#pragma warning disable 0169
		static Delegate GetMap_JJHandler ()
		{
			if (cb_map_JJ is null)
				cb_map_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJ_L) n_Map_JJ);
			return cb_map_JJ;
		}

		/// <summary>
		/// JNI entry for map(long,long). The returned ByteBuffer is turned into a new local JNI
		/// reference for the Java caller to own.
		/// </summary>
		static IntPtr n_Map_JJ (IntPtr jnienv, IntPtr native__this, long startPosition, long size)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceViaHeapImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer __ret = __this.Map (startPosition, size);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceViaHeapImpl']/method[@name='map' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("map", "(JJ)Ljava/nio/ByteBuffer;", "GetMap_JJHandler")]
		public virtual unsafe global::Java.Nio.ByteBuffer? Map (long startPosition, long size)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (startPosition);
				__args [1] = new JniArgumentValue (size);
				// Both longs go to Java unchanged. The result is wrapped with TransferLocalRef, so
				// the managed ByteBuffer owns the returned local reference. It may be null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("map.(JJ)Ljava/nio/ByteBuffer;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field is used in Binding Callbacks.")]
		static Delegate? cb_position;
#pragma warning disable 0169
		static Delegate GetPositionHandler ()
		{
			if (cb_position is null)
				cb_position = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Position);
			return cb_position;
		}

		/// <summary>
		/// JNI entry for the parameterless position(). It forwards the Java long unchanged.
		/// </summary>
		static long n_Position (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceViaHeapImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.Position ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceViaHeapImpl']/method[@name='position' and count(parameter)=0]"
		[global::Android.Runtime.Register ("position", "()J", "GetPositionHandler")]
		public virtual unsafe long Position ()
		{
			try {
				// Reads the current position from Java as a long via the "()J" overload.
				long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("position.()J", this, null);
				return __ret;
			} finally {
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field is used in Binding Callbacks.")]
		static Delegate? cb_position_J;
#pragma warning disable 0169
		static Delegate GetPosition_JHandler ()
		{
			if (cb_position_J is null)
				cb_position_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Position_J);
			return cb_position_J;
		}

		/// <summary>
		/// JNI entry for position(long). Java routes the setter here when a managed subclass
		/// overrides Position(long).
		/// </summary>
		static void n_Position_J (IntPtr jnienv, IntPtr native__this, long nuPos)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceViaHeapImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Position (nuPos);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceViaHeapImpl']/method[@name='position' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("position", "(J)V", "GetPosition_JHandler")]
		public virtual unsafe void Position (long nuPos)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (nuPos);
				// The two Position overloads map to separate Java methods, told apart only by the
				// "()J" and "(J)V" signatures.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("position.(J)V", this, __args);
			} finally {
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field is used in Binding Callbacks.")]
		static Delegate? cb_read_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetRead_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_read_Ljava_nio_ByteBuffer_ is null)
				cb_read_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Read_Ljava_nio_ByteBuffer_);
			return cb_read_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps the incoming ByteBuffer without taking ownership, because the JNI caller keeps its
		/// reference.
		/// </summary>
		static int n_Read_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceViaHeapImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Read (byteBuffer);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceViaHeapImpl']/method[@name='read' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("read", "(Ljava/nio/ByteBuffer;)I", "GetRead_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe int Read (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object reaches the handle. A null buffer is sent as a null
				// reference.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				// Returns Java's int result unchanged. The managed side does not interpret it.
				int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("read.(Ljava/nio/ByteBuffer;)I", this, __args);
				return __ret;
			} finally {
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field is used in Binding Callbacks.")]
		static Delegate? cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size is null)
				cb_size = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Size);
			return cb_size;
		}

		/// <summary>
		/// JNI entry for size(). It returns the long from the managed Size override.
		/// </summary>
		static long n_Size (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceViaHeapImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.Size ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceViaHeapImpl']/method[@name='size' and count(parameter)=0]"
		[global::Android.Runtime.Register ("size", "()J", "GetSizeHandler")]
		public virtual unsafe long Size ()
		{
			try {
				// Asks the Java object for its size as a long.
				long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("size.()J", this, null);
				return __ret;
			} finally {
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field is used in Binding Callbacks.")]
		static Delegate? cb_transferTo_JJLjava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		static Delegate GetTransferTo_JJLjava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_transferTo_JJLjava_nio_channels_WritableByteChannel_ is null)
				cb_transferTo_JJLjava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJL_J) n_TransferTo_JJLjava_nio_channels_WritableByteChannel_);
			return cb_transferTo_JJLjava_nio_channels_WritableByteChannel_;
		}

		static long n_TransferTo_JJLjava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, long startPosition, long count, IntPtr native_sink)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceViaHeapImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The sink arrives as any Java object implementing WritableByteChannel. It is wrapped
			// without taking ownership.
			var sink = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_sink, JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.TransferTo (startPosition, count, sink);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceViaHeapImpl']/method[@name='transferTo' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='java.nio.channels.WritableByteChannel']]"
		[global::Android.Runtime.Register ("transferTo", "(JJLjava/nio/channels/WritableByteChannel;)J", "GetTransferTo_JJLjava_nio_channels_WritableByteChannel_Handler")]
		public virtual unsafe long TransferTo (long startPosition, long count, global::Java.Nio.Channels.IWritableByteChannel? sink)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (startPosition);
				__args [1] = new JniArgumentValue (count);
				// The explicit cast to Java.Lang.Object throws InvalidCastException if the sink
				// implementation is not a Java-backed object.
				__args [2] = new JniArgumentValue ((sink == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sink).Handle);
				long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("transferTo.(JJLjava/nio/channels/WritableByteChannel;)J", this, __args);
				return __ret;
			} finally {
				// Keeps the sink wrapper alive until transferTo returns, so its handle in __args
				// stays valid.
				global::System.GC.KeepAlive (sink);
			}
		}

	}
}
