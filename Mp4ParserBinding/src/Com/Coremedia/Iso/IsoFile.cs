/*
 * Binds a Java container class so .NET code can open it from a data source, from a data source
 * plus a parser, or from a file name, and then read its movie box and size or write it to a byte
 * channel. Each constructor creates the Java object only when no handle exists yet, and it frees
 * or keeps alive its arguments until the JNI call ends. The virtual getters and GetBox call Java
 * through cached member lookups. The static n_ methods and their lazily built delegates let Java
 * reach managed overrides of those same members. Two static helpers marshal between byte arrays
 * and strings.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Com.Googlecode.Mp4parser;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Java.Interop;
using Java.IO;
using Java.Nio.Channels;

namespace Com.Coremedia.Iso
{
	[Register("com/coremedia/iso/IsoFile", DoNotGenerateAcw = true)]
	public class IsoFile : BasicContainer, ICloseable
	{
		/// <summary>
		/// Shared lookup cache for this class's Java constructors, methods and class reference,
		/// keyed by JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/IsoFile", typeof(IsoFile));

		/// <summary>
		/// Delegates for Java-to-managed dispatch. Each is created on first request by the handler
		/// method named in the matching Register attribute and kept static so it is not collected.
		/// </summary>
		static Delegate cb_getMovieBox;
		static Delegate cb_getSize;
		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;

		internal static nint class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override nint ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance instead of creating one.
		/// </summary>
		protected IsoFile(nint javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{ }

		[Register(".ctor", "(Lcom/googlecode/mp4parser/DataSource;)V", "")]
		public unsafe IsoFile(IDataSource dataSource)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero means Java already created the object and is attaching this peer, so
			// construction is skipped.
			if (Handle != IntPtr.Zero)
				return;
			try
			{
				JniArgumentValue* ps = stackalloc JniArgumentValue[1];
				// A null data source is passed as a zero handle, which Java receives as null.
				ps[0] = new JniArgumentValue(dataSource == null ? IntPtr.Zero : ((Java.Lang.Object)dataSource).Handle);
				var reference = _members.InstanceMethods.StartCreateInstance("(Lcom/googlecode/mp4parser/DataSource;)V", GetType(), ps);
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("(Lcom/googlecode/mp4parser/DataSource;)V", this, ps);
			}
			finally
			{
				// Keeps the data source wrapper alive so its handle stays valid through the Java
				// constructor.
				GC.KeepAlive(dataSource);
			}
		}

		[Register(".ctor", "(Lcom/googlecode/mp4parser/DataSource;Lcom/coremedia/iso/BoxParser;)V", "")]
		public unsafe IsoFile(IDataSource dataSource, IBoxParser boxParser)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			try
			{
				JniArgumentValue* ps = stackalloc JniArgumentValue[2];
				ps[0] = new JniArgumentValue(dataSource == null ? IntPtr.Zero : ((Java.Lang.Object)dataSource).Handle);
				// A null parser is passed as a zero handle in the same way as the data source.
				ps[1] = new JniArgumentValue(boxParser == null ? IntPtr.Zero : ((Java.Lang.Object)boxParser).Handle);
				var reference = _members.InstanceMethods.StartCreateInstance("(Lcom/googlecode/mp4parser/DataSource;Lcom/coremedia/iso/BoxParser;)V", GetType(), ps);
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("(Lcom/googlecode/mp4parser/DataSource;Lcom/coremedia/iso/BoxParser;)V", this, ps);
			}
			finally
			{
				GC.KeepAlive(dataSource);
				// Both wrappers must stay reachable until FinishCreateInstance has returned.
				GC.KeepAlive(boxParser);
			}
		}

		[Register(".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe IsoFile(string filename)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// The file name becomes a local Java string that the finally block deletes once the
			// constructor has run or thrown.
			nint nativeFilename = JNIEnv.NewString(filename);
			try
			{
				JniArgumentValue* ps = stackalloc JniArgumentValue[1];
				ps[0] = new JniArgumentValue(nativeFilename);
				var reference = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), ps);
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, ps);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeFilename);
			}
		}

		static Delegate GetGetMovieBoxHandler()
		{
			if (cb_getMovieBox == null)
				cb_getMovieBox = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetMovieBox);
			return cb_getMovieBox;
		}

		static nint n_GetMovieBox(nint jnienv, nint native__this)
		{
			// The Java-side this is mapped to its managed peer without taking ownership, and the
			// managed property, which may be overridden, supplies the result.
			IsoFile __this = Java.Lang.Object.GetObject<IsoFile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The MovieBox is returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle(__this.MovieBox);
		}

		public virtual unsafe MovieBox MovieBox
		{
			[Register("getMovieBox", "()Lcom/coremedia/iso/boxes/MovieBox;", "GetGetMovieBoxHandler")]
			get
			{
				var reference = _members.InstanceMethods.InvokeVirtualObjectMethod("getMovieBox.()Lcom/coremedia/iso/boxes/MovieBox;", this, null);
				// The returned local reference is adopted by the MovieBox wrapper through
				// TransferLocalRef; a zero reference gives null.
				return Java.Lang.Object.GetObject<MovieBox>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSizeHandler()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetSize);
			return cb_getSize;
		}

		static long n_GetSize(nint jnienv, nint native__this)
		{
			IsoFile __this = Java.Lang.Object.GetObject<IsoFile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size;
		}

		public virtual unsafe long Size
		{
			[Register("getSize", "()J", "GetGetSizeHandler")]
			get
			{
				// A Java long maps directly to a C# long, so the value needs no conversion.
				return _members.InstanceMethods.InvokeVirtualInt64Method("getSize.()J", this, null);
			}
		}

		[Register("bytesToFourCC", "([B)Ljava/lang/String;", "")]
		public unsafe static string BytesToFourCC(byte[] type)
		{
			// Handled like Hex.EncodeHex: the bytes go into a new Java array that is copied back
			// into type and deleted afterwards. Both steps are skipped when type is null.
			nint nativeType = JNIEnv.NewArray(type);
			try
			{
				JniArgumentValue* ps = stackalloc JniArgumentValue[1];
				ps[0] = new JniArgumentValue(nativeType);
				return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("bytesToFourCC.([B)Ljava/lang/String;", ps).Handle,
					JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				if (type != null)
				{
					JNIEnv.CopyArray(nativeType, type);
					JNIEnv.DeleteLocalRef(nativeType);
				}
				GC.KeepAlive(type);
			}
		}

		[Register("fourCCtoBytes", "(Ljava/lang/String;)[B", "")]
		public unsafe static byte[] FourCCtoBytes(string fourCC)
		{
			nint nativeFourCC = JNIEnv.NewString(fourCC);
			try
			{
				JniArgumentValue* ps = stackalloc JniArgumentValue[1];
				ps[0] = new JniArgumentValue(nativeFourCC);
				// The Java byte[] result is copied into a new managed array, and its local
				// reference is released.
				return (byte[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("fourCCtoBytes.(Ljava/lang/String;)[B", ps).Handle,
					JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			finally
			{
				// The local string reference is deleted whether the static call returns or throws.
				JNIEnv.DeleteLocalRef(nativeFourCC);
			}
		}

		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Java calls this when getBox runs on an object whose peer is managed. Both handles are
		/// wrapped without taking ownership and passed to the managed, possibly overridden, GetBox.
		/// </summary>
		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_(nint jnienv, nint native__this, nint native_os)
		{
			IsoFile __this = Java.Lang.Object.GetObject<IsoFile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IWritableByteChannel os = Java.Lang.Object.GetObject<IWritableByteChannel>(native_os, JniHandleOwnership.DoNotTransfer);
			__this.GetBox(os);
		}

		[Register("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
		public virtual unsafe void GetBox(IWritableByteChannel os)
		{
			try
			{
				JniArgumentValue* ps = stackalloc JniArgumentValue[1];
				// A null channel is passed as a zero handle, which Java receives as null.
				ps[0] = new JniArgumentValue(os == null ? IntPtr.Zero : ((Java.Lang.Object)os).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("getBox.(Ljava/nio/channels/WritableByteChannel;)V", this, ps);
			}
			finally
			{
				// Keeps the channel wrapper, and so its handle, alive until the Java method has
				// returned.
				GC.KeepAlive(os);
			}
		}
	}
}
