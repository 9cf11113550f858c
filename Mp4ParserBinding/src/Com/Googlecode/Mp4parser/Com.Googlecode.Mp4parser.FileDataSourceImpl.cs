/*
 * Wraps a Java file data source so C# code can map, position, read, size, transfer and close it,
 * and so Java can reach C# overrides of those methods. Four constructors create the Java object
 * from a File, a path string, a FileChannel, or a FileChannel with a file name; each makes the
 * Java instance only if no handle is bound yet. Every public method packs its arguments for JNI,
 * invokes the Java method by its "name.signature" key through the shared _members, and converts
 * the result. For each method a static n_ callback, reached through a cached delegate from the
 * handler named in its Register attribute, carries Java calls back into managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Nio;
using Java.Nio.Channels;
using Java.IO;

namespace Com.Googlecode.Mp4parser {
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/FileDataSourceImpl", DoNotGenerateAcw=true)]
	public partial class FileDataSourceImpl : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.IDataSource, global::Java.IO.ICloseable {
		/// <summary>
		/// Ties the Java class name to this managed type; all constructor and method keys below are
		/// resolved against this class through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/FileDataSourceImpl", typeof (global::Com.Googlecode.Mp4parser.FileDataSourceImpl));
		/// <summary>
		/// JNI handle of this Java class, read from the shared peer members and hiding the
		/// inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's peer members so its own JNI calls use this
		/// Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell this exact type from a managed
		/// subclass of it.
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
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected FileDataSourceImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceImpl']/constructor[@name='FileDataSourceImpl' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register (".ctor", "(Ljava/io/File;)V", "")]
		public unsafe FileDataSourceImpl (global::Java.IO.File? f) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already bound, as when the Java side builds the
			// object for a managed subclass.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (f);
				// Allocates the Java object for the runtime type without running its constructor,
				// so a managed subclass gets its own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;)V", GetType (), __args);
				// Binding the handle before the constructor runs lets callbacks made during
				// construction find this peer; the wrapper owns the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;)V", this, __args);
			} finally {
				// Keeps f's wrapper alive until the JNI call has used its reference.
				GC.KeepAlive (f);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceImpl']/constructor[@name='FileDataSourceImpl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe FileDataSourceImpl (string? f) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the other constructors: no second Java object when the handle is
			// already set.
			if (Handle != IntPtr.Zero)
				return;

			// Makes a Java string local reference from the managed path; a null string gives a
			// zero handle, which Java then sees as null.
			IntPtr native_f = JNIEnv.NewString (f);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_f);
				// Selects the Java constructor taking a String by its signature
				// "(Ljava/lang/String;)V".
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the temporary string reference even when construction throws; nothing else
				// owns it.
				JNIEnv.DeleteLocalRef (native_f);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceImpl']/constructor[@name='FileDataSourceImpl' and count(parameter)=1 and parameter[1][@type='java.nio.channels.FileChannel']]"
		[Register (".ctor", "(Ljava/nio/channels/FileChannel;)V", "")]
		public unsafe FileDataSourceImpl (global::Java.Nio.Channels.FileChannel? fc) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java side has already bound this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (fc);
				// Selects the FileChannel constructor; fc's existing Java reference is passed
				// without copying the channel.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/nio/channels/FileChannel;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/nio/channels/FileChannel;)V", this, __args);
			} finally {
				// Keeps the channel wrapper alive until the Java constructor has received it.
				GC.KeepAlive (fc);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceImpl']/constructor[@name='FileDataSourceImpl' and count(parameter)=2 and parameter[1][@type='java.nio.channels.FileChannel'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/nio/channels/FileChannel;Ljava/lang/String;)V", "")]
		public unsafe FileDataSourceImpl (global::Java.Nio.Channels.FileChannel? fc, string? filename) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Temporary Java string for filename; a null filename becomes a zero handle.
			IntPtr native_filename = JNIEnv.NewString (filename);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (fc);
				// Arguments follow the signature order: channel first, then the name string.
				__args [1] = new JniArgumentValue (native_filename);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/nio/channels/FileChannel;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/nio/channels/FileChannel;Ljava/lang/String;)V", this, __args);
			} finally {
				// The string is released here because this constructor created it, while fc only
				// has to stay alive, since its reference belongs to its own wrapper.
				JNIEnv.DeleteLocalRef (native_filename);
				GC.KeepAlive (fc);
			}
		}
		/// <summary>
		/// Delegate for Java calls into Map, built on first request and reused.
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
		/// Called from Java: wraps native__this without owning it, runs Map (possibly overridden)
		/// and returns a new local reference to the buffer, or zero for null.
		/// </summary>
		static IntPtr n_Map_JJ (IntPtr jnienv, IntPtr native__this, long startPosition, long size)
		{
			global::Com.Googlecode.Mp4parser.FileDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle ( __this.Map (startPosition, size));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceImpl']/method[@name='map' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("map", "(JJ)Ljava/nio/ByteBuffer;", "GetMap_JJHandler")]
		public virtual unsafe global::Java.Nio.ByteBuffer? Map (long startPosition, long size)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (startPosition);
				__args [1] = new JniArgumentValue (size);
				// Two longs in, ByteBuffer out; both values go to Java unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("map.(JJ)Ljava/nio/ByteBuffer;", this, __args);
				// The wrapper takes ownership of the returned local reference; a zero handle
				// yields null.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the position getter, separate from cb_position_J because both overloads
		/// share the Java name position.
		/// </summary>
		static Delegate cb_position;
#pragma warning disable 0169
		static Delegate GetPositionHandler ()
		{
			if (cb_position == null)
				cb_position = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Position);
			return cb_position;
		}

		/// <summary>
		/// Returns the current position from Position() straight back to Java.
		/// </summary>
		static long n_Position (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.FileDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Position ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceImpl']/method[@name='position' and count(parameter)=0]"
		[Register ("position", "()J", "GetPositionHandler")]
		public virtual unsafe long Position ()
		{
			try {
				// "position.()J" is the getter; the setter below is told apart only by "(J)V".
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("position.()J", this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the position setter.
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
		/// Passes nuPos on unchanged; no range check is made on this side.
		/// </summary>
		static void n_Position_J (IntPtr jnienv, IntPtr native__this, long nuPos)
		{
			global::Com.Googlecode.Mp4parser.FileDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Position (nuPos);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceImpl']/method[@name='position' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("position", "(J)V", "GetPosition_JHandler")]
		public virtual unsafe void Position (long nuPos)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (nuPos);
				// Void call, so nothing is returned.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("position.(J)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for read; built once and shared by every call from Java.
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
			global::Com.Googlecode.Mp4parser.FileDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The buffer reference belongs to the Java caller, so DoNotTransfer keeps this code
			// from releasing it.
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Read (byteBuffer);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceImpl']/method[@name='read' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("read", "(Ljava/nio/ByteBuffer;)I", "GetRead_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe int Read (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (byteBuffer);
				// The int from the Java read is returned as is.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("read.(Ljava/nio/ByteBuffer;)I", this, __args);
				return __rm;
			} finally {
				// Keeps the buffer wrapper alive for the whole JNI call.
				GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Delegate for size calls from Java.
		/// </summary>
		static Delegate cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Size);
			return cb_size;
		}

		static long n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.FileDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Size ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceImpl']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()J", "GetSizeHandler")]
		public virtual unsafe long Size ()
		{
			try {
				// "size.()J": no arguments, long result returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("size.()J", this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for transferTo calls from Java.
		/// </summary>
		static Delegate cb_transferTo_JJLjava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		static Delegate GetTransferTo_JJLjava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_transferTo_JJLjava_nio_channels_WritableByteChannel_ == null)
				cb_transferTo_JJLjava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJL_J) n_TransferTo_JJLjava_nio_channels_WritableByteChannel_);
			return cb_transferTo_JJLjava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// startPosition and count arrive as longs; native_sink is wrapped as a writable channel
		/// without taking its reference.
		/// </summary>
		static long n_TransferTo_JJLjava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, long startPosition, long count, IntPtr native_sink)
		{
			global::Com.Googlecode.Mp4parser.FileDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.Channels.IWritableByteChannel? sink = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_sink, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.TransferTo (startPosition, count, sink);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceImpl']/method[@name='transferTo' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='java.nio.channels.WritableByteChannel']]"
		[Register ("transferTo", "(JJLjava/nio/channels/WritableByteChannel;)J", "GetTransferTo_JJLjava_nio_channels_WritableByteChannel_Handler")]
		public virtual unsafe long TransferTo (long startPosition, long count, global::Java.Nio.Channels.IWritableByteChannel? sink)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (startPosition);
				__args [1] = new JniArgumentValue (count);
				__args [2] = new JniArgumentValue (sink);
				// Arguments in signature order, two longs then the channel; the long result comes
				// back unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("transferTo.(JJLjava/nio/channels/WritableByteChannel;)J", this, __args);
				return __rm;
			} finally {
				// Keeps the sink's wrapper alive until the Java transfer returns.
				GC.KeepAlive (sink);
			}
		}

		/// <summary>
		/// Delegate for close, which this type gets from java.io.Closeable.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Lets a managed override of Close run when Java closes the object.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.FileDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.FileDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="//interface[@name='java.io.Closeable']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			try {
				// No arguments and no result; invokes the Java close on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
			} finally {
			}
		}
	}
}
