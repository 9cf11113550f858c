// Stand-in of the Android host's Java class library bindings (java.lang, java.io, java.nio, java.util, javax.crypto, org.w3c.dom)
// that the mp4parser binding and the trim path use; each calls the real class in the JVM. Partial where the UI side may add members.
using System;
using System.IO;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed partial class Class : Object
	{
		public Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract partial class Enum : Object
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/Cloneable", "", "")]
	public partial interface ICloneable : IJavaObject, IJavaPeerable { }

	[Register ("java/lang/Number", DoNotGenerateAcw = true)]
	public abstract partial class Number : Object
	{
		protected Number (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed partial class Integer : Number
	{
		public Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public int IntValue () => (int) JavaConvert.FromJniHandle (Handle, JniHandleOwnership.DoNotTransfer, typeof (int));
	}

	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed partial class Long : Number
	{
		public Long (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public long LongValue () => (long) JavaConvert.FromJniHandle (Handle, JniHandleOwnership.DoNotTransfer, typeof (long));
	}

	[Register ("java/lang/Short", DoNotGenerateAcw = true)]
	public sealed partial class Short : Number
	{
		public Short (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public short ShortValue () => (short) JavaConvert.FromJniHandle (Handle, JniHandleOwnership.DoNotTransfer, typeof (short));
	}

	/// <summary>A Java exception. One made from a managed message has no Java object and never touches the JVM.</summary>
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));
		IntPtr handle;

		public Throwable () { }
		public Throwable (string message) : base (message) { }
		public Throwable (string message, System.Exception innerException) : base (message, innerException) { }

		public Throwable (IntPtr handle, JniHandleOwnership transfer) : base (Describe (handle))
		{
			if (handle != IntPtr.Zero)
				this.handle = JNIEnv.TakeGlobalRef (handle, transfer);
		}

		static unsafe string Describe (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			using (var o = new Object (handle, JniHandleOwnership.DoNotTransfer))
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("toString.()Ljava/lang/String;", o, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle, JniObjectReferenceType.Global);
		public virtual JniPeerMembers JniPeerMembers => _members;

		/// <summary>The managed exception for a pending Java exception (a local reference, released here).</summary>
		internal static Throwable FromJavaException (IntPtr local) => (Throwable) TypeMap.CreatePeer (local, JniHandleOwnership.TransferLocalRef, typeof (Throwable));

		public void Dispose () { Dispose (true); GC.SuppressFinalize (this); }

		protected virtual void Dispose (bool disposing)
		{
			if (handle != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (handle);
			handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public partial class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (string message, System.Exception innerException) : base (message, innerException) { }
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public partial class RuntimeException : Exception
	{
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Java.Lang.Annotation
{
	[Register ("java/lang/annotation/Annotation", "", "Java.Lang.Annotation.IAnnotationInvoker")]
	public partial interface IAnnotation : IJavaObject, IJavaPeerable
	{
		Java.Lang.Class AnnotationType ();
		bool Equals (Java.Lang.Object obj);
		int GetHashCode ();
		string ToString ();
	}
}

namespace Java.IO
{
	[Register ("java/io/Closeable", "", "")]
	public partial interface ICloseable : IJavaObject, IJavaPeerable
	{
		void Close ();
	}

	[Register ("java/io/IOException", DoNotGenerateAcw = true)]
	public partial class IOException : Java.Lang.Exception
	{
		public IOException () { }
		public IOException (string message) : base (message) { }
		public IOException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/io/FileNotFoundException", DoNotGenerateAcw = true)]
	public partial class FileNotFoundException : IOException
	{
		public FileNotFoundException () { }
		public FileNotFoundException (string message) : base (message) { }
		public FileNotFoundException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	/// <summary>
	/// A file path. Its queries are answered from the same file system through System.IO, so UI stand-in code that
	/// only handles paths never starts the JVM; a java.io.File is made when a binding needs the handle.
	/// </summary>
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public unsafe partial class File : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/io/File", typeof (File));
		public override JniPeerMembers JniPeerMembers => _members;
		readonly string path;

		public File (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			path = JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPath.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// A null path throws ArgumentNullException here, where java.io.File throws
		/// NullPointerException.
		/// </summary>
		public File (string pathname) { path = pathname ?? throw new ArgumentNullException (nameof (pathname)); }
		/// <summary>
		/// When child is rooted, Path.Combine drops parent and keeps child alone, whereas
		/// java.io.File appends it, so parent "/a" with child "/b" gives "/b" here and "/a/b" in
		/// Java.
		/// </summary>
		public File (string parent, string child) : this (parent == null ? child : System.IO.Path.Combine (parent, child)) { }
		public File (File parent, string child) : this (parent?.path, child) { }

		private protected override IntPtr CreatePeerOnDemand ()
		{
			var p = JNIEnv.NewString (path);
			try {
				var a = new JniArgumentValue (p);
				return JNIEnv.TakeGlobalRef (_members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), &a).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (p);
			}
		}

		public string Path => path;
		/// <summary>
		/// GetFullPath also folds "." and ".." segments, so "x/../y" under the current directory /d
		/// gives "/d/y", whereas java.io.File keeps them and gives "/d/x/../y".
		/// </summary>
		public string AbsolutePath => System.IO.Path.GetFullPath (path);
		/// <summary>
		/// No symbolic link is resolved here, unlike java.io.File, whose canonical path follows
		/// links.
		/// </summary>
		public string CanonicalPath => System.IO.Path.GetFullPath (path);
		public string Name => System.IO.Path.GetFileName (path.TrimEnd ('/'));
		/// <summary>
		/// A bare name such as "a.mp4" gives an empty string here, whereas java.io.File gives null,
		/// so ParentFile then becomes a File of "" rather than null.
		/// </summary>
		public string Parent => System.IO.Path.GetDirectoryName (path.TrimEnd ('/'));
		public File ParentFile => Parent == null ? null : new File (Parent);
		public bool IsDirectory => Directory.Exists (path);
		public bool IsFile => System.IO.File.Exists (path);
		public virtual bool Exists () => System.IO.File.Exists (path) || Directory.Exists (path);
		public virtual long Length () => System.IO.File.Exists (path) ? new FileInfo (path).Length : 0;
		public virtual long LastModified () => Exists () ? new DateTimeOffset (System.IO.File.GetLastWriteTimeUtc (path)).ToUnixTimeMilliseconds () : 0;
		/// <summary>
		/// A directory that cannot be made throws the .NET exception of CreateDirectory, whereas
		/// java.io.File returns false.
		/// </summary>
		public virtual bool Mkdirs () { if (Exists ()) return false; Directory.CreateDirectory (path); return true; }
		public virtual string [] List () => IsDirectory ? Directory.EnumerateFileSystemEntries (path).Select (System.IO.Path.GetFileName).ToArray () : null;
		public virtual File [] ListFiles () => IsDirectory ? Directory.EnumerateFileSystemEntries (path).Select (e => new File (e)).ToArray () : null;

		/// <summary>Creates the file if it does not exist yet; false when it already did.</summary>
		public virtual bool CreateNewFile ()
		{
			// Only System.IO.IOException is mapped: a denied path surfaces as
			// System.UnauthorizedAccessException, where java.io.File throws java.io.IOException.
			try {
				using (new FileStream (path, FileMode.CreateNew)) { }
				return true;
			} catch (System.IO.IOException) when (Exists ()) {
				return false;
			} catch (System.IO.IOException e) {
				throw new IOException (e.Message);
			}
		}

		/// <summary>
		/// A file or empty directory that cannot be removed throws the .NET exception, whereas
		/// java.io.File returns false.
		/// </summary>
		public virtual bool Delete ()
		{
			if (System.IO.File.Exists (path)) { System.IO.File.Delete (path); return true; }
			if (Directory.Exists (path) && !Directory.EnumerateFileSystemEntries (path).Any ()) { Directory.Delete (path); return true; }
			return false;
		}

		public override string ToString () => path;
	}

	/// <summary>An open-file token; the stand-in host hands these out without a native descriptor.</summary>
	[Register ("java/io/FileDescriptor", DoNotGenerateAcw = true)]
	public sealed partial class FileDescriptor : Java.Lang.Object
	{
		public FileDescriptor () { }
	}

	[Register ("java/io/InputStream", DoNotGenerateAcw = true)]
	public abstract partial class InputStream : Java.Lang.Object, ICloseable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/io/InputStream", typeof (InputStream));
		public override JniPeerMembers JniPeerMembers => _members;
		protected InputStream (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public virtual unsafe void Close () => _members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
	}

	[Register ("java/io/FilterInputStream", DoNotGenerateAcw = true)]
	public partial class FilterInputStream : InputStream
	{
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/io/FilterInputStream", typeof (FilterInputStream));
		public override JniPeerMembers JniPeerMembers => _members;
		protected FilterInputStream (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/io/FileOutputStream", DoNotGenerateAcw = true)]
	public unsafe partial class FileOutputStream : Java.Lang.Object, ICloseable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/io/FileOutputStream", typeof (FileOutputStream));
		public override JniPeerMembers JniPeerMembers => _members;

		public FileOutputStream (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public FileOutputStream (string name) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			var p = JNIEnv.NewString (name);
			try {
				var a = new JniArgumentValue (p);
				SetHandle (_members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), &a).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (p);
			}
		}

		public virtual Java.Nio.Channels.FileChannel Channel => GetObject<Java.Nio.Channels.FileChannel> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getChannel.()Ljava/nio/channels/FileChannel;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		public virtual void Close () => _members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
	}

	[Register ("java/io/RandomAccessFile", DoNotGenerateAcw = true)]
	public unsafe partial class RandomAccessFile : Java.Lang.Object, ICloseable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/io/RandomAccessFile", typeof (RandomAccessFile));
		public override JniPeerMembers JniPeerMembers => _members;

		public RandomAccessFile (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public RandomAccessFile (string name, string mode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			var n = JNIEnv.NewString (name);
			var m = JNIEnv.NewString (mode);
			try {
				var a = stackalloc JniArgumentValue [] { new JniArgumentValue (n), new JniArgumentValue (m) };
				SetHandle (_members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), a).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (n);
				JNIEnv.DeleteLocalRef (m);
			}
		}

		public virtual Java.Nio.Channels.FileChannel Channel => GetObject<Java.Nio.Channels.FileChannel> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getChannel.()Ljava/nio/channels/FileChannel;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		public virtual void Close () => _members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
	}
}

namespace Java.Nio
{
	[Register ("java/nio/ByteBuffer", DoNotGenerateAcw = true)]
	public abstract partial class ByteBuffer : Java.Lang.Object
	{
		protected ByteBuffer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/nio/ByteBuffer", DoNotGenerateAcw = true)]
	internal sealed class ByteBufferInvoker : ByteBuffer
	{
		/// <summary>
		/// A buffer that comes from the JVM keeps the managed defaults of ByteBuffer: Limit gives
		/// 0, Get copies nothing and returns the buffer, and ToArray gives an empty array, whereas
		/// java.nio reads the Java buffer's own contents.
		/// </summary>
		public ByteBufferInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Java.Nio.Channels
{
	[Register ("java/nio/channels/WritableByteChannel", "", "Java.Nio.Channels.IWritableByteChannelInvoker")]
	public partial interface IWritableByteChannel : Java.IO.ICloseable { }

	[Register ("java/nio/channels/WritableByteChannel", DoNotGenerateAcw = true)]
	internal sealed class IWritableByteChannelInvoker : Java.Lang.Object, IWritableByteChannel
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/nio/channels/WritableByteChannel", typeof (IWritableByteChannel));
		public IWritableByteChannelInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public unsafe void Close () => _members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
	}

	[Register ("java/nio/channels/FileChannel", DoNotGenerateAcw = true)]
	public partial class FileChannel : Java.Lang.Object, IWritableByteChannel
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/nio/channels/FileChannel", typeof (FileChannel));
		public override JniPeerMembers JniPeerMembers => _members;
		public FileChannel (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public unsafe void Close () => _members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
	}
}

namespace Java.Util
{
	[Register ("java/util/AbstractCollection", DoNotGenerateAcw = true)]
	public abstract partial class AbstractCollection : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/util/AbstractCollection", typeof (AbstractCollection));
		protected AbstractCollection (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public virtual unsafe int Size () => _members.InstanceMethods.InvokeVirtualInt32Method ("size.()I", this, null);
	}

	[Register ("java/util/AbstractList", DoNotGenerateAcw = true)]
	public abstract partial class AbstractList : AbstractCollection
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/util/AbstractList", typeof (AbstractList));
		protected AbstractList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public virtual unsafe Java.Lang.Object Get (int location)
		{
			var a = new JniArgumentValue (location);
			return GetObject<Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("get.(I)Ljava/lang/Object;", this, &a).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	[Register ("java/util/Iterator", "", "")]
	public partial interface IIterator : IJavaObject, IJavaPeerable { }

	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public partial class Date : Java.Lang.Object
	{
		public Date (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed partial class Locale : Java.Lang.Object
	{
		public Locale (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/util/Properties", DoNotGenerateAcw = true)]
	public partial class Properties : Java.Lang.Object
	{
		public Properties (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/util/UUID", DoNotGenerateAcw = true)]
	public sealed partial class UUID : Java.Lang.Object
	{
		public UUID (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Java.Util.Concurrent
{
	[Register ("java/util/concurrent/BlockingQueue", "", "")]
	public partial interface IBlockingQueue : IJavaObject, IJavaPeerable { }
}

namespace Java.Util.Logging
{
	[Register ("java/util/logging/Logger", DoNotGenerateAcw = true)]
	public partial class Logger : Java.Lang.Object
	{
		public Logger (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Javax.Crypto
{
	[Register ("javax/crypto/SecretKey", "", "")]
	public partial interface ISecretKey : IJavaObject, IJavaPeerable { }
}

namespace Org.W3c.Dom
{
	[Register ("org/w3c/dom/Document", "", "")]
	public partial interface IDocument : IJavaObject, IJavaPeerable { }
}
