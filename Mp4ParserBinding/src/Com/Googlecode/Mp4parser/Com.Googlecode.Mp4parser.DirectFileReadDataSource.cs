/*
 * Wraps a Java data source object so C# code can call its reading, positioning, mapping, size,
 * transfer and close methods, and so Java can call back into a C# subclass that overrides them.
 * Each public method copies its arguments into a stack array of JniArgumentValue, invokes the Java
 * method named by a "name.signature" key through the shared _members, and turns the JNI result
 * back into a managed value. For every Java method there is also a cached delegate field, a
 * Get…Handler that fills it, and a static n_ callback; the runtime finds the handler by the name
 * given as the third argument of the method's Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Nio;
using Java.Nio.Channels;
using Java.IO;

namespace Com.Googlecode.Mp4parser {
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/DirectFileReadDataSource", DoNotGenerateAcw=true)]
	public partial class DirectFileReadDataSource : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.IDataSource, global::Java.IO.ICloseable {
		/// <summary>
		/// Ties the Java class name to this managed type; every "name.signature" key below is
		/// resolved against this class through it, so a key whose name or JNI signature does not
		/// match a Java method fails when that method is first called, not at load.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/DirectFileReadDataSource", typeof (global::Com.Googlecode.Mp4parser.DirectFileReadDataSource));
		/// <summary>
		/// JNI handle of the Java class, read from the shared peer members; "new" hides the
		/// inherited class_ref so code in this type gets this class and not the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's peer members, so the base type's own JNI
		/// calls resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the Java class and managed type these bindings
		/// belong to, which lets the runtime tell an instance of this exact type from one of a
		/// managed subclass.
		/// </summary>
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
		/// Used by the runtime to wrap a Java object that already exists; transfer decides whether
		/// the wrapper takes over the given reference or makes its own.
		/// </summary>
		protected DirectFileReadDataSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='DirectFileReadDataSource']/constructor[@name='DirectFileReadDataSource' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register (".ctor", "(Ljava/io/File;)V", "")]
		public unsafe DirectFileReadDataSource (global::Java.IO.File? f) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and is bound to this wrapper,
			// as when a managed subclass is created from the Java side, so making a second Java
			// instance would be wrong.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (f);
				// Allocates the Java object for GetType(), which is a subclass's Java type when
				// this is a managed subclass, without running its constructor yet.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;)V", GetType (), __args);
				// The handle is set before the Java constructor runs so that any callback it makes
				// finds this managed peer; TransferLocalRef makes the wrapper own the local
				// reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor that takes a File, with f as its only argument.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;)V", this, __args);
			} finally {
				// Keeps f's managed wrapper, and so its Java reference, alive until the JNI call
				// that read it has returned.
				GC.KeepAlive (f);
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed map calls, built on the first GetMap_JJHandler call and
		/// reused after that.
		/// </summary>
		static Delegate cb_map_JJ;
#pragma warning disable 0169
		static Delegate GetMap_JJHandler ()
		{
			if (cb_map_JJ == null)
				cb_map_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJ_L) n_Map_JJ);
			return cb_map_JJ;
		}

		/// <summary>
		/// Called from Java: wraps native__this without taking its reference, calls Map (an
		/// override if there is one), and returns a new local reference to the ByteBuffer, or zero
		/// when Map returns null.
		/// </summary>
		static IntPtr n_Map_JJ (IntPtr jnienv, IntPtr native__this, long startPosition, long size)
		{
			global::Com.Googlecode.Mp4parser.DirectFileReadDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.DirectFileReadDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle ( __this.Map (startPosition, size));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='DirectFileReadDataSource']/method[@name='map' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("map", "(JJ)Ljava/nio/ByteBuffer;", "GetMap_JJHandler")]
		public virtual unsafe global::Java.Nio.ByteBuffer? Map (long startPosition, long size)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (startPosition);
				__args [1] = new JniArgumentValue (size);
				// The key's signature "(JJ)Ljava/nio/ByteBuffer;" means two longs in and a
				// ByteBuffer out; startPosition and size are passed as is, with no range check on
				// this side.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("map.(JJ)Ljava/nio/ByteBuffer;", this, __args);
				// TransferLocalRef lets the returned wrapper own the local reference from the
				// call; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the position setter; kept apart from cb_position because the two share one
		/// Java name.
		/// </summary>
		static Delegate cb_position_J;
#pragma warning disable 0169
		static Delegate GetPosition_JHandler ()
		{
			if (cb_position_J == null)
				cb_position_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Position_J);
			return cb_position_J;
		}

		/// <summary>
		/// Forwards nuPos unchanged to Position(long), which may be a managed override.
		/// </summary>
		static void n_Position_J (IntPtr jnienv, IntPtr native__this, long nuPos)
		{
			global::Com.Googlecode.Mp4parser.DirectFileReadDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.DirectFileReadDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Position (nuPos);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='DirectFileReadDataSource']/method[@name='position' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("position", "(J)V", "GetPosition_JHandler")]
		public virtual unsafe void Position (long nuPos)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (nuPos);
				// The key "position.(J)V" selects the one-long, void overload; "position.()J"
				// below is the getter, and only the signatures tell the two apart.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("position.(J)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_position;
#pragma warning disable 0169
		static Delegate GetPositionHandler ()
		{
			if (cb_position == null)
				cb_position = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Position);
			return cb_position;
		}

		/// <summary>
		/// Returns the long from Position() directly; primitives need no reference handling.
		/// </summary>
		static long n_Position (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.DirectFileReadDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.DirectFileReadDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Position ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='DirectFileReadDataSource']/method[@name='position' and count(parameter)=0]"
		[Register ("position", "()J", "GetPositionHandler")]
		public virtual unsafe long Position ()
		{
			try {
				// No arguments, so the argument pointer is null.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("position.()J", this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for read; it has the same delegate type _JniMarshal_PPL_I as readAllInOnce,
		/// since both take one object and return an int.
		/// </summary>
		static Delegate cb_read_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetRead_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_read_Ljava_nio_ByteBuffer_ == null)
				cb_read_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Read_Ljava_nio_ByteBuffer_);
			return cb_read_Ljava_nio_ByteBuffer_;
		}

		static int n_Read_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.DirectFileReadDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.DirectFileReadDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The buffer reference belongs to the Java caller, so it is wrapped with DoNotTransfer
			// and not released here.
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Read (byteBuffer);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='DirectFileReadDataSource']/method[@name='read' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("read", "(Ljava/nio/ByteBuffer;)I", "GetRead_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe int Read (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (byteBuffer);
				// The int from the Java read is returned unchanged, with no managed check on its
				// value.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("read.(Ljava/nio/ByteBuffer;)I", this, __args);
				return __rm;
			} finally {
				// Keeps the buffer wrapper alive until the JNI call has finished with its
				// reference.
				GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// readAllInOnce shares read's JNI signature "(Ljava/nio/ByteBuffer;)I"; only the method
		/// name in the key differs, so the two keys must not be swapped.
		/// </summary>
		static Delegate cb_readAllInOnce_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetReadAllInOnce_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_readAllInOnce_Ljava_nio_ByteBuffer_ == null)
				cb_readAllInOnce_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ReadAllInOnce_Ljava_nio_ByteBuffer_);
			return cb_readAllInOnce_Ljava_nio_ByteBuffer_;
		}

		static int n_ReadAllInOnce_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.DirectFileReadDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.DirectFileReadDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ReadAllInOnce (byteBuffer);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='DirectFileReadDataSource']/method[@name='readAllInOnce' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("readAllInOnce", "(Ljava/nio/ByteBuffer;)I", "GetReadAllInOnce_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe int ReadAllInOnce (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (byteBuffer);
				// Invokes the Java readAllInOnce with the same single buffer argument as Read.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("readAllInOnce.(Ljava/nio/ByteBuffer;)I", this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (byteBuffer);
			}
		}

		static Delegate cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Size);
			return cb_size;
		}

		/// <summary>
		/// Returns the long from Size() directly to Java.
		/// </summary>
		static long n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.DirectFileReadDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.DirectFileReadDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Size ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='DirectFileReadDataSource']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()J", "GetSizeHandler")]
		public virtual unsafe long Size ()
		{
			try {
				// "size.()J" takes nothing and returns a long.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("size.()J", this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_transferTo_JJLjava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		static Delegate GetTransferTo_JJLjava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_transferTo_JJLjava_nio_channels_WritableByteChannel_ == null)
				cb_transferTo_JJLjava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJL_J) n_TransferTo_JJLjava_nio_channels_WritableByteChannel_);
			return cb_transferTo_JJLjava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// position and count arrive as longs; native_target is wrapped as a writable channel
		/// without taking its reference.
		/// </summary>
		static long n_TransferTo_JJLjava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, long position, long count, IntPtr native_target)
		{
			global::Com.Googlecode.Mp4parser.DirectFileReadDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.DirectFileReadDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.Channels.IWritableByteChannel? target = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_target, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.TransferTo (position, count, target);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='DirectFileReadDataSource']/method[@name='transferTo' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='java.nio.channels.WritableByteChannel']]"
		[Register ("transferTo", "(JJLjava/nio/channels/WritableByteChannel;)J", "GetTransferTo_JJLjava_nio_channels_WritableByteChannel_Handler")]
		public virtual unsafe long TransferTo (long position, long count, global::Java.Nio.Channels.IWritableByteChannel? target)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (position);
				__args [1] = new JniArgumentValue (count);
				__args [2] = new JniArgumentValue (target);
				// Three arguments in the order the signature lists them: two longs, then the
				// channel; the long result is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("transferTo.(JJLjava/nio/channels/WritableByteChannel;)J", this, __args);
				return __rm;
			} finally {
				// Keeps the target channel's wrapper alive for the duration of the JNI call.
				GC.KeepAlive (target);
			}
		}

		/// <summary>
		/// Delegate for close, the member this type gets from java.io.Closeable.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.DirectFileReadDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.DirectFileReadDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Lets a managed override of Close run when Java closes the object.
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="//interface[@name='java.io.Closeable']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			try {
				// No arguments and no result; the Java close runs on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
			} finally {
			}
		}
	}
}
