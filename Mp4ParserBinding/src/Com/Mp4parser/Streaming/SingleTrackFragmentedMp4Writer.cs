/*
 * Exposes a Java MP4 streaming writer to .NET as a wrapper class, with every call crossing JNI
 * through the shared member cache in _members. The public constructor creates the Java object from
 * a streaming track and a .NET Stream, which is wrapped as a Java OutputStream. Write and Close
 * forward to the Java object. The create* hooks forward too, but a managed subclass can override
 * them. Java then reaches the override through a lazily built delegate (Get…Handler) and a static
 * n_ entry point, which looks up the managed wrapper for the Java reference and calls the virtual
 * method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mp4parser.Streaming {
	/// <summary>
	/// Maps this type to the named Java class. DoNotGenerateAcw = true means no Java-side wrapper
	/// class is produced for this type itself, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register("com/mp4parser/streaming/SingleTrackFragmentedMp4Writer", DoNotGenerateAcw = true)]
	public class SingleTrackFragmentedMp4Writer : global::Java.Lang.Object, IStreamingMp4Writer {
		/// <summary>
		/// Caches the Java class and the method and constructor IDs for this class. Each lookup is
		/// keyed by the __id string, the Java method name plus its JNI signature, so a mismatch in
		/// either fails at call time rather than at compile time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/SingleTrackFragmentedMp4Writer", typeof (SingleTrackFragmentedMp4Writer));

		/// <summary>
		/// Each cb_ field holds the marshalling delegate for one overridable Java method. It stays
		/// null until its Get…Handler connector is first asked for it, and the same delegate is
		/// returned afterwards.
		/// </summary>
		static Delegate cb_close;
		static Delegate cb_createDinf;
		static Delegate cb_createFtyp;
		static Delegate cb_createMdhd;
		static Delegate cb_createMdia;
		static Delegate cb_createMdiaHdlr;
		static Delegate cb_createMinf;
		static Delegate cb_createMoov;
		static Delegate cb_createMvex;
		static Delegate cb_createMvhd;
		static Delegate cb_createStbl;
		/// <summary>
		/// The suffix spells out the Java parameter type, which keeps the field and handler names
		/// for parameterized methods distinct.
		/// </summary>
		static Delegate cb_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		static Delegate cb_createTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		static Delegate cb_createTrak;
		static Delegate cb_createTrex;
		static Delegate cb_createTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		static Delegate cb_write;

		/// <summary>
		/// JNI handle of the Java class reference held by _members. It hides the base class's
		/// class_ref, so code in this type resolves against this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the static cache means every wrapper instance of this class shares one set of
		/// resolved IDs.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Along with ThresholdType, this marks the class boundary the runtime uses to choose a
		/// virtual or non-virtual Java call for instances of managed subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered in _members, here SingleTrackFragmentedMp4Writer. An
		/// instance whose runtime type differs from it is treated as a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object reference. transfer decides whether this wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		protected SingleTrackFragmentedMp4Writer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Tells the runtime which Java constructor (StreamingTrack, OutputStream) this .NET
		/// constructor corresponds to.
		/// </summary>
		[Register (".ctor", "(Lcom/mp4parser/streaming/StreamingTrack;Ljava/io/OutputStream;)V", "")]
		public unsafe SingleTrackFragmentedMp4Writer (global::Com.Mp4parser.Streaming.IStreamingTrack source, global::System.IO.Stream outputStream) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/mp4parser/streaming/StreamingTrack;Ljava/io/OutputStream;)V";

			// A non-zero handle means the wrapper already has a Java peer, for example when Java
			// created the object and the runtime built this managed instance for it. Creating a
			// second Java object here would orphan the first.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Produces a local JNI reference to a Java OutputStream that forwards to the .NET
			// stream. The reference belongs to this frame and is released in the finally block.
			IntPtr native_outputStream = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (outputStream);
			try {
				// Argument order must match the constructor signature in __id: slot 0 is the track
				// and slot 1 is the output stream.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null source is passed as a null Java reference. No managed null check happens
				// before the Java constructor runs.
				__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [1] = new JniArgumentValue (native_outputStream);
				// Constructor creation is split into two phases. StartCreateInstance uses the
				// runtime type, so a managed subclass gets its own Java peer class instead of the
				// plain Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Hands the new local reference to this wrapper. TransferLocalRef makes the
				// wrapper own it, so it must not be deleted separately.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes creation with the same signature and arguments once the handle is set,
				// so callbacks from the Java constructor can find this managed instance.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Releases only this frame's local reference. If the Java writer stored the
				// stream, it is still reachable from Java through its own references.
				JNIEnv.DeleteLocalRef (native_outputStream);
				// Keeps both managed arguments reachable until the JNI call returns. Otherwise a
				// collection during the call could release the Java objects behind their handles.
				global::System.GC.KeepAlive (source);
				global::System.GC.KeepAlive (outputStream);
			}
		}

		/// <summary>
		/// Connector named in the Register attribute of Close. The runtime calls it when Java needs
		/// a managed override of close().
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Java calls this for close() on an object whose class is a managed subclass.
		/// DoNotTransfer leaves the incoming reference with the JNI caller, which owns it.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		/// <summary>
		/// Maps Close to Java close() with no arguments and no return value, and names
		/// GetCloseHandler as the connector that supplies the override path.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// When the instance is exactly this class, the call is virtual. From a managed
				// subclass it is dispatched non-virtually to the Java implementation, so
				// base.Close() from an override does not loop back into the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The _JniMarshal_PP_L delegate type matches the (env, this) to object-reference shape of
		/// every no-argument create* callback.
		/// </summary>
		static Delegate GetCreateDinfHandler ()
		{
			if (cb_createDinf == null)
				cb_createDinf = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateDinf);
			return cb_createDinf;
		}

		static IntPtr n_CreateDinf (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference that Java receives as the return
			// value. A null result becomes a null Java reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateDinf ());
		}

		/// <summary>
		/// Unlike the other create* hooks, this signature returns the concrete DataInformationBox
		/// type, not the Box interface, so overrides must return that class.
		/// </summary>
		[Register ("createDinf", "()Lcom/coremedia/iso/boxes/DataInformationBox;", "GetCreateDinfHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.DataInformationBox CreateDinf ()
		{
			const string __id = "createDinf.()Lcom/coremedia/iso/boxes/DataInformationBox;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference. A zero handle gives null
				// rather than a wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.DataInformationBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetCreateFtypHandler ()
		{
			if (cb_createFtyp == null)
				cb_createFtyp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateFtyp);
			return cb_createFtyp;
		}

		static IntPtr n_CreateFtyp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateFtyp ());
		}

		/// <summary>
		/// This is the only create* hook that is public; the others are protected and reachable
		/// only from subclasses.
		/// </summary>
		[Register ("createFtyp", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateFtypHandler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateFtyp ()
		{
			const string __id = "createFtyp.()Lcom/coremedia/iso/boxes/Box;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java return type is an interface, so the result is wrapped as IBox. The
				// concrete Java class behind it is not checked here.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetCreateMdhdHandler ()
		{
			if (cb_createMdhd == null)
				cb_createMdhd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateMdhd);
			return cb_createMdhd;
		}

		static IntPtr n_CreateMdhd (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMdhd ());
		}

		/// <summary>
		/// Same call and callback path as CreateDinf, differing only in the Java method name in
		/// __id and the Box return type.
		/// </summary>
		[Register ("createMdhd", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMdhdHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMdhd ()
		{
			const string __id = "createMdhd.()Lcom/coremedia/iso/boxes/Box;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetCreateMdiaHandler ()
		{
			if (cb_createMdia == null)
				cb_createMdia = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateMdia);
			return cb_createMdia;
		}

		static IntPtr n_CreateMdia (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMdia ());
		}

		/// <summary>
		/// Follows the same pattern as CreateMdhd. Overriding it replaces what Java's createMdia()
		/// returns whenever Java calls it on a managed subclass.
		/// </summary>
		[Register ("createMdia", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMdiaHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMdia ()
		{
			const string __id = "createMdia.()Lcom/coremedia/iso/boxes/Box;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetCreateMdiaHdlrHandler ()
		{
			if (cb_createMdiaHdlr == null)
				cb_createMdiaHdlr = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateMdiaHdlr);
			return cb_createMdiaHdlr;
		}

		static IntPtr n_CreateMdiaHdlr (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMdiaHdlr ());
		}

		[Register ("createMdiaHdlr", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMdiaHdlrHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMdiaHdlr ()
		{
			const string __id = "createMdiaHdlr.()Lcom/coremedia/iso/boxes/Box;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetCreateMinfHandler ()
		{
			if (cb_createMinf == null)
				cb_createMinf = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateMinf);
			return cb_createMinf;
		}

		static IntPtr n_CreateMinf (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMinf ());
		}

		[Register ("createMinf", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMinfHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMinf ()
		{
			const string __id = "createMinf.()Lcom/coremedia/iso/boxes/Box;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetCreateMoovHandler ()
		{
			if (cb_createMoov == null)
				cb_createMoov = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateMoov);
			return cb_createMoov;
		}

		static IntPtr n_CreateMoov (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMoov ());
		}

		/// <summary>
		/// Follows the same pattern. The returned reference is handed to Java as a local reference
		/// by n_CreateMoov.
		/// </summary>
		[Register ("createMoov", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMoovHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMoov ()
		{
			const string __id = "createMoov.()Lcom/coremedia/iso/boxes/Box;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetCreateMvexHandler ()
		{
			if (cb_createMvex == null)
				cb_createMvex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateMvex);
			return cb_createMvex;
		}

		static IntPtr n_CreateMvex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMvex ());
		}

		[Register ("createMvex", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMvexHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMvex ()
		{
			const string __id = "createMvex.()Lcom/coremedia/iso/boxes/Box;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetCreateMvhdHandler ()
		{
			if (cb_createMvhd == null)
				cb_createMvhd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateMvhd);
			return cb_createMvhd;
		}

		static IntPtr n_CreateMvhd (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMvhd ());
		}

		[Register ("createMvhd", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMvhdHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMvhd ()
		{
			const string __id = "createMvhd.()Lcom/coremedia/iso/boxes/Box;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetCreateStblHandler ()
		{
			if (cb_createStbl == null)
				cb_createStbl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateStbl);
			return cb_createStbl;
		}

		static IntPtr n_CreateStbl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateStbl ());
		}

		[Register ("createStbl", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateStblHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateStbl ()
		{
			const string __id = "createStbl.()Lcom/coremedia/iso/boxes/Box;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// The _JniMarshal_PPL_V delegate type adds one object parameter and no return value,
		/// matching the createTfdt(TrackFragmentBox) signature.
		/// </summary>
		static Delegate GetCreateTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler ()
		{
			if (cb_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == null)
				cb_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CreateTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_);
			return cb_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		}

		static void n_CreateTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parent)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the parent without taking ownership of it. A zero native_parent yields null,
			// so an override may receive a null parent.
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox? parent = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (native_parent, JniHandleOwnership.DoNotTransfer);
			__this.CreateTfdt (parent);
		}

		[Register ("createTfdt", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V", "GetCreateTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler")]
		protected virtual unsafe void CreateTfdt (global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox parent)
		{
			const string __id = "createTfdt.(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The parent's handle goes in the single argument slot, and null becomes a null
				// Java reference.
				__args [0] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : parent.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps parent reachable until the Java call finishes, so its handle stays valid
				// during the call.
				global::System.GC.KeepAlive (parent);
			}
		}

		static Delegate GetCreateTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler ()
		{
			// Same lazy-caching connector as the other parameterized hooks, bound to
			// n_CreateTfhd_….
			if (cb_createTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == null)
				cb_createTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CreateTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_);
			return cb_createTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		}

		static void n_CreateTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parent)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox? parent = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (native_parent, JniHandleOwnership.DoNotTransfer);
			__this.CreateTfhd (parent);
		}

		[Register ("createTfhd", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V", "GetCreateTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler")]
		protected virtual unsafe void CreateTfhd (global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox parent)
		{
			const string __id = "createTfhd.(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : parent.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (parent);
			}
		}

		static Delegate GetCreateTrakHandler ()
		{
			if (cb_createTrak == null)
				cb_createTrak = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateTrak);
			return cb_createTrak;
		}

		static IntPtr n_CreateTrak (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateTrak ());
		}

		/// <summary>
		/// Returns the Java result wrapped as IBox, with ownership of the local reference moved to
		/// the wrapper.
		/// </summary>
		[Register ("createTrak", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateTrakHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateTrak ()
		{
			const string __id = "createTrak.()Lcom/coremedia/iso/boxes/Box;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetCreateTrexHandler ()
		{
			if (cb_createTrex == null)
				cb_createTrex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateTrex);
			return cb_createTrex;
		}

		static IntPtr n_CreateTrex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateTrex ());
		}

		[Register ("createTrex", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateTrexHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateTrex ()
		{
			const string __id = "createTrex.()Lcom/coremedia/iso/boxes/Box;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetCreateTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler ()
		{
			// Created on first use and reused afterwards, like every other cb_ field.
			if (cb_createTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == null)
				cb_createTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CreateTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_);
			return cb_createTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		}

		static void n_CreateTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parent)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox? parent = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (native_parent, JniHandleOwnership.DoNotTransfer);
			__this.CreateTrun (parent);
		}

		[Register ("createTrun", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V", "GetCreateTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler")]
		protected virtual unsafe void CreateTrun (global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox parent)
		{
			const string __id = "createTrun.(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : parent.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (parent);
			}
		}

		/// <summary>
		/// Connector for write(). It shares the _JniMarshal_PP_V delegate type with Close, since
		/// both take no arguments and return nothing.
		/// </summary>
		static Delegate GetWriteHandler ()
		{
			if (cb_write == null)
				cb_write = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Write);
			return cb_write;
		}

		/// <summary>
		/// Java reaches this when write() is called on an object whose class is a managed subclass,
		/// and it forwards to that subclass's Write override.
		/// </summary>
		static void n_Write (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Write ();
		}

		/// <summary>
		/// Maps Write to Java write() with no arguments. Any Java exception it throws surfaces from
		/// this call.
		/// </summary>
		[Register ("write", "()V", "GetWriteHandler")]
		public virtual unsafe void Write ()
		{
			const string __id = "write.()V";
			try {
				// Passes null for the arguments because the Java method takes none. The virtual or
				// non-virtual dispatch matches Close.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
