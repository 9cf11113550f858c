// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes {

	/// <summary>
	/// Binds the abstract Java AbstractCueBox, which derives from WriteOnlyBox. The five Cue box
	/// classes below extend it. Java instances with no concrete managed type are wrapped by
	/// AbstractCueBoxInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/AbstractCueBox", DoNotGenerateAcw=true)]
	public abstract class AbstractCueBox : global::Com.Mp4parser.Streaming.WriteOnlyBox {
		/// <summary>
		/// Caches the AbstractCueBox constructor and method IDs. The inherited Content, Size and
		/// GetBox members all invoke through this field.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/AbstractCueBox", typeof (AbstractCueBox));

		/// <summary>
		/// The new modifier hides WriteOnlyBox's class_ref, so this returns the AbstractCueBox
		/// class handle.
		/// </summary>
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. Subclass constructors chain here with a zero handle, so
		/// this constructor does no JNI creation itself.
		/// </summary>
		protected AbstractCueBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The type string reaches Java as a java.lang.String through the (Ljava/lang/String;)V
		/// constructor.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe AbstractCueBox (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;)V";

			// Returns early when a peer already exists, before any JNI string is allocated.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates a JNI local reference to a new Java string. The finally block deletes it
			// whether or not construction throws.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				// Uses the runtime type, so a managed subclass with its own Java class has that
				// class created instead of the abstract one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Frees the string's local reference once the Java constructor has run, so
				// repeated construction does not fill the local reference table.
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		/// <summary>
		/// Both accessors go through InvokeVirtual. They dispatch virtually when the runtime type
		/// matches the current members' peer type, and non-virtually to this Java class otherwise.
		/// </summary>
		public virtual unsafe string Content {
			[Register ("getContent", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getContent.()Ljava/lang/String;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// GetString converts the Java string into a managed string and, under
					// TransferLocalRef, releases the returned local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Converts value into a temporary Java string, passes it to setContent, and deletes
			// that local reference afterwards.
			[Register ("setContent", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setContent.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Cleanup runs in finally, so the reference is freed even when the Java setter
					// throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Overrides WriteOnlyBox's Size by calling Java getSize, which returns a long.
		/// </summary>
		public override unsafe long Size {
			[Register ("getSize", "()J", "")]
			get {
				const string __id = "getSize.()J";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Overrides WriteOnlyBox's GetBox and forwards the channel to the Java getBox method,
		/// which is declared to return void.
		/// </summary>
		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "")]
		public override unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel writableByteChannel)
		{
			const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null channel reaches Java as a null reference. A non-null channel must derive
				// from Java.Lang.Object, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue (writableByteChannel == null ? IntPtr.Zero : ((global::Java.Lang.Object) writableByteChannel).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the channel object alive until the Java call returns, so its handle is not
				// released by a finalizer during the call.
				global::System.GC.KeepAlive (writableByteChannel);
			}
		}
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/AbstractCueBox", DoNotGenerateAcw=true)]
	internal partial class AbstractCueBoxInvoker : AbstractCueBox {
		/// <summary>
		/// Lets the runtime wrap a Java AbstractCueBox whose concrete class has no managed binding.
		/// The abstract class itself cannot be instantiated in C#.
		/// </summary>
		public AbstractCueBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Uses AbstractCueBoxInvoker as the managed peer type. Because of this, inherited Content,
		/// Size and GetBox calls see a matching runtime type and dispatch virtually to the real
		/// Java subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/AbstractCueBox", typeof (AbstractCueBoxInvoker));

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

	/// <summary>
	/// Binds the Java CueIDBox subclass. It adds only a no-argument constructor and inherits
	/// Content, Size and GetBox.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox", DoNotGenerateAcw=true)]
	public class CueIDBox : global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox {
		/// <summary>
		/// Members keyed to CueIDBox, so inherited calls on a CueIDBox instance dispatch virtually
		/// to CueIDBox's Java methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox", typeof (CueIDBox));

		/// <summary>
		/// Hides AbstractCueBox.class_ref, so this returns the CueIDBox class handle.
		/// </summary>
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java CueIDBox, for example one returned from Java.
		/// </summary>
		protected CueIDBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Chains to the handle constructor with a zero handle rather than to
		/// AbstractCueBox(string). The Java ()V constructor below then creates the object.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CueIDBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips creation when a peer is already attached to this object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				// The runtime type is passed, so a managed subclass of CueIDBox gets its own Java
				// class created if it has one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}
	}

	/// <summary>
	/// Binds the Java CuePayloadBox subclass. It has the same construction path as CueIDBox and
	/// inherits the Content accessors.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox", DoNotGenerateAcw=true)]
	public class CuePayloadBox : global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox {
		/// <summary>
		/// Members keyed to CuePayloadBox, so calls on a CuePayloadBox instance dispatch virtually
		/// to its Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox", typeof (CuePayloadBox));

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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CuePayloadBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the Java object through its ()V constructor after chaining to the handle
		/// constructor with a zero handle.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CuePayloadBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Takes ownership of the new object's reference and releases the JNI local
				// reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}
	}

	/// <summary>
	/// Binds the Java CueSettingsBox subclass. It adds only a no-argument constructor to the
	/// inherited members.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox", DoNotGenerateAcw=true)]
	public class CueSettingsBox : global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox {
		/// <summary>
		/// Members keyed to CueSettingsBox, which drive virtual dispatch for its instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox", typeof (CueSettingsBox));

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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CueSettingsBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Chains with a zero handle, then creates the Java object through ()V unless a peer is
		/// already attached.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CueSettingsBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}
	}

	/// <summary>
	/// Binds the Java CueSourceIDBox subclass, with the same constructor pattern as its siblings.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSourceIDBox", DoNotGenerateAcw=true)]
	public class CueSourceIDBox : global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox {
		/// <summary>
		/// Members keyed to CueSourceIDBox, so its instances dispatch virtually to their Java
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSourceIDBox", typeof (CueSourceIDBox));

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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CueSourceIDBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Chains with a zero handle, then calls the Java ()V constructor for the runtime type.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CueSourceIDBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}
	}

	/// <summary>
	/// Binds the Java CueTimeBox subclass. It adds only a no-argument constructor.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueTimeBox", DoNotGenerateAcw=true)]
	public class CueTimeBox : global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox {
		/// <summary>
		/// Members keyed to CueTimeBox, which decide virtual dispatch for its instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueTimeBox", typeof (CueTimeBox));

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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CueTimeBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Chains with a zero handle. The Handle check then lets the ()V call create the Java
		/// object.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CueTimeBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the instance that StartCreateInstance allocated and
				// this object now owns.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}
	}
}
