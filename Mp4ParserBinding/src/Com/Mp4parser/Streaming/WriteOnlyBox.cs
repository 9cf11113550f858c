// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Mp4parser.Streaming {

	[global::Android.Runtime.Register ("com/mp4parser/streaming/WriteOnlyBox", DoNotGenerateAcw=true)]
	public abstract class WriteOnlyBox : global::Java.Lang.Object, global::Com.Coremedia.Iso.Boxes.IBox {
		/// <summary>
		/// Cache for the Java WriteOnlyBox class; the subclass wrappers and constructors below look
		/// up method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/WriteOnlyBox", typeof (WriteOnlyBox));

		/// <summary>
		/// Gives the raw JNI class handle for the Java class, hiding the base class's member of the
		/// same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Points lookups for this type at the WriteOnlyBox Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The class handle the base type compares against when it decides how to dispatch
			// calls to this peer.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type that goes with the class handle above.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without creating one; the invoker below relies on this
		/// constructor.
		/// </summary>
		protected WriteOnlyBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object and binds it to this managed instance.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe WriteOnlyBox (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A constructor id has no method name, only the JNI signature: one string argument and
			// a void result.
			const string __id = "(Ljava/lang/String;)V";

			// The handle is already set when this constructor runs for a Java object created on
			// the Java side; in that case a second Java object must not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates a Java string from type as a local reference; the reference has to be freed
			// below.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				// Allocates the Java object from the runtime type, so a managed subclass gets the
				// Java class registered for that subclass and not the abstract base.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle is bound to this instance before the Java constructor runs, so
				// callbacks made during construction find this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above with the same argument
				// block.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Frees the string's local reference on every path, including when construction
				// throws.
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		public virtual unsafe long Offset {
			[Register ("getOffset", "()J", "")]
			get {
				const string __id = "getOffset.()J";
				try {
					JniArgumentValue* __args = null;
					// A virtual invocation, unlike the abstract invocation in the interface
					// invokers, lets Java pick a subclass override when one exists.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IContainer Parent {
			[Register ("getParent", "()Lcom/coremedia/iso/boxes/Container;", "")]
			get {
				const string __id = "getParent.()Lcom/coremedia/iso/boxes/Container;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The parent comes back as a Container reference and is wrapped through its
					// interface; a Java null gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setParent", "(Lcom/coremedia/iso/boxes/Container;)V", "")]
			set {
				const string __id = "setParent.(Lcom/coremedia/iso/boxes/Container;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Setting the parent to null passes a Java null reference.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the parent wrapper alive until setParent has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public virtual unsafe string Type {
			[Register ("getType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Returns the type string that Java reports, which is not necessarily the
					// string passed to the constructor.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "")]
		public virtual unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource dataSource, global::Java.Nio.ByteBuffer header, long contentSize, global::Com.Coremedia.Iso.IBoxParser boxParser)
		{
			const string __id = "parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The four arguments keep the Java order: data source, header buffer, content
				// size, then box parser.
				__args [0] = new JniArgumentValue (dataSource == null ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				__args [1] = new JniArgumentValue (header == null ? IntPtr.Zero : ((global::Java.Lang.Object) header).Handle);
				// The content size is a plain long and is copied into the argument block.
				__args [2] = new JniArgumentValue (contentSize);
				__args [3] = new JniArgumentValue (boxParser == null ? IntPtr.Zero : ((global::Java.Lang.Object) boxParser).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Each reference argument is kept alive separately; the long needs nothing.
				global::System.GC.KeepAlive (dataSource);
				global::System.GC.KeepAlive (header);
				global::System.GC.KeepAlive (boxParser);
			}
		}

		/// <summary>
		/// Declared abstract with no managed body; a concrete subclass must provide it, and the
		/// invoker below gets it from the Java object.
		/// </summary>
		public abstract unsafe long Size {
			[Register ("getSize", "()J", "")]
			get;
		}

		/// <summary>
		/// Abstract as well, and its "(Ljava/nio/channels/WritableByteChannel;)V" registration
		/// binds it to the Java getBox method.
		/// </summary>
		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "")]
		public abstract void GetBox (global::Java.Nio.Channels.IWritableByteChannel writableByteChannel);
	}

	[global::Android.Runtime.Register ("com/mp4parser/streaming/WriteOnlyBox", DoNotGenerateAcw=true)]
	internal partial class WriteOnlyBoxInvoker : WriteOnlyBox {
		/// <summary>
		/// Stands in for a Java WriteOnlyBox whose concrete subclass has no managed type, so the
		/// abstract members have a body that calls into Java.
		/// </summary>
		public WriteOnlyBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// The invoker keeps its own cache keyed to its own type, separate from the base class's
		/// cache.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/WriteOnlyBox", typeof (WriteOnlyBoxInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Makes the invoker's lookups use its own cache.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe long Size {
			[Register ("getSize", "()J", "")]
			get {
				const string __id = "getSize.()J";
				try {
					JniArgumentValue* __args = null;
					// Called as an abstract method, so the Java object's actual class supplies
					// getSize.
					var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "")]
		public override unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel writableByteChannel)
		{
			const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null channel is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (writableByteChannel == null ? IntPtr.Zero : ((global::Java.Lang.Object) writableByteChannel).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the channel wrapper alive until getBox has returned.
				global::System.GC.KeepAlive (writableByteChannel);
			}
		}
	}

	[Register ("com/mp4parser/streaming/SampleExtension", "", "Com.Mp4parser.Streaming.ISampleExtensionInvoker")]
	public partial interface ISampleExtension : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[Register ("com/mp4parser/streaming/TrackExtension", "", "Com.Mp4parser.Streaming.ITrackExtensionInvoker")]
	public partial interface ITrackExtension : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/mp4parser/streaming/TrackExtension", DoNotGenerateAcw=true)]
	internal partial class ITrackExtensionInvoker : global::Java.Lang.Object, ITrackExtension {
		/// <summary>
		/// Cache for the TrackExtension Java interface, which declares no members of its own here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/TrackExtension", typeof (ITrackExtensionInvoker));

		/// <summary>
		/// Wraps a handle as ITrackExtension, reusing a registered peer where there is one.
		/// </summary>
		public static ITrackExtension GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITrackExtension> (handle, transfer);
		}

		/// <summary>
		/// Binds to an existing Java extension object; ownership follows transfer.
		/// </summary>
		public ITrackExtensionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lookups resolve against the TrackExtension Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type that owns the cache.
			get { return _members.ManagedPeerType; }
		}
	}

	[Register ("com/mp4parser/streaming/StreamingMp4Writer", "", "Com.Mp4parser.Streaming.IStreamingMp4WriterInvoker")]
	public partial interface IStreamingMp4Writer : global::Java.IO.ICloseable, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Takes no arguments and returns nothing; because the interface also extends ICloseable,
		/// implementations have a Close method as well.
		/// </summary>
		[Register ("write", "()V", "")]
		void Write ();
	}
}
