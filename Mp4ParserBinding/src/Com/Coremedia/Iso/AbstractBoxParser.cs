// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso {

	/// <summary>
	/// Wraps the Java abstract parser class so managed code can hold its instances and subclass it.
	/// DoNotGenerateAcw means no Java wrapper class is emitted for this type itself.
	/// </summary>
	[global::Android.Runtime.Register ("com/coremedia/iso/AbstractBoxParser", DoNotGenerateAcw=true)]
	public abstract class AbstractBoxParser : global::Java.Lang.Object, global::Com.Coremedia.Iso.IBoxParser {
		/// <summary>
		/// Resolves the Java class and caches its method IDs. Each call below looks its method up
		/// through this by the JNI signature in its id string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/AbstractBoxParser", typeof (AbstractBoxParser));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this lets the runtime tell whether an instance is
			// exactly the bound Java type or a managed subclass, which decides how virtual calls
			// are dispatched.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether this wrapper
		/// takes over the reference.
		/// </summary>
		protected AbstractBoxParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe AbstractBoxParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero handle means the Java object already exists, for instance when Java built
			// it and this managed peer is being activated, so creating a second one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				// Passes the runtime type so that a managed subclass gets its own Java counterpart
				// created, rather than the abstract class, which cannot be instantiated.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Takes ownership of the new local reference as this wrapper's handle before the
				// instance is finished.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Subclasses must implement this. For Java objects with no managed subclass, the invoker
		/// below forwards the call to Java.
		/// </summary>
		[Register ("createBox", "(Ljava/lang/String;[BLjava/lang/String;)Lcom/coremedia/iso/boxes/Box;", "")]
		public abstract global::Com.Coremedia.Iso.Boxes.IBox CreateBox (string type, byte[] userType, string parent);

		[Register ("parseBox", "(Lcom/googlecode/mp4parser/DataSource;Lcom/coremedia/iso/boxes/Container;)Lcom/coremedia/iso/boxes/Box;", "")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox ParseBox (global::Com.Googlecode.Mp4parser.IDataSource byteChannel, global::Com.Coremedia.Iso.Boxes.IContainer parent)
		{
			const string __id = "parseBox.(Lcom/googlecode/mp4parser/DataSource;Lcom/coremedia/iso/boxes/Container;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument becomes a JNI null reference.
				__args [0] = new JniArgumentValue (byteChannel == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteChannel).Handle);
				__args [1] = new JniArgumentValue (parent == null ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				// When the instance is a managed subclass, this calls the Java class's own
				// implementation non-virtually, so an override that calls base.ParseBox does not
				// loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is handed to the wrapper lookup, which releases it;
				// a Java null result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the arguments reachable until the call has returned, so their Java
				// references stay valid throughout it.
				global::System.GC.KeepAlive (byteChannel);
				global::System.GC.KeepAlive (parent);
			}
		}
	}

	[global::Android.Runtime.Register ("com/coremedia/iso/AbstractBoxParser", DoNotGenerateAcw=true)]
	internal partial class AbstractBoxParserInvoker : AbstractBoxParser {
		/// <summary>
		/// Wraps a Java AbstractBoxParser that has no managed subclass, such as one returned from
		/// Java code.
		/// </summary>
		public AbstractBoxParserInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// A separate member cache keyed to the invoker type, so that ThresholdType matches the
		/// runtime type and calls dispatch normally.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/AbstractBoxParser", typeof (AbstractBoxParserInvoker));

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

		[Register ("createBox", "(Ljava/lang/String;[BLjava/lang/String;)Lcom/coremedia/iso/boxes/Box;", "")]
		public override unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateBox (string type, byte[] userType, string parent)
		{
			const string __id = "createBox.(Ljava/lang/String;[BLjava/lang/String;)Lcom/coremedia/iso/boxes/Box;";
			// The managed strings and the byte array are turned into new Java local references,
			// and each must be freed after the call.
			IntPtr native_type = JNIEnv.NewString (type);
			IntPtr native_userType = JNIEnv.NewArray (userType);
			IntPtr native_parent = JNIEnv.NewString (parent);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_type);
				__args [1] = new JniArgumentValue (native_userType);
				__args [2] = new JniArgumentValue (native_parent);
				// Abstract invocation always dispatches virtually to the Java object, since an
				// invoker has no managed override to step around.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
				// Java may have written into its array, so its contents are copied back into
				// userType before the reference is freed. A null userType has no Java array to
				// copy back or free.
				if (userType != null) {
					JNIEnv.CopyArray (native_userType, userType);
					JNIEnv.DeleteLocalRef (native_userType);
				}
				JNIEnv.DeleteLocalRef (native_parent);
			}
		}
	}
}
