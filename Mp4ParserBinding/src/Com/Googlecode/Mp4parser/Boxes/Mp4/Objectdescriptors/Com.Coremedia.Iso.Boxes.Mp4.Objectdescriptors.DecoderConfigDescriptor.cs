/*
 * Exposes a Java DecoderConfigDescriptor object to C# as a managed peer that derives from
 * BaseDescriptor. Calls travel both ways: each C# property accessor and method packs its argument
 * into a JNI value and invokes the Java method of the same name through the shared _members table,
 * while the static n_ callbacks let Java call back into managed overrides by rebuilding managed
 * peers from raw JNI handles. The Get...Handler methods create those callback delegates on first
 * request and cache them in static fields. The Register attributes tie each Java method name and
 * JNI signature to its handler, and the class keeps no instance data of its own beyond the
 * inherited handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors {
	/// <summary>
	/// Maps this type to the named Java class; DoNotGenerateAcw=true stops the build from
	/// generating a Java wrapper class for it, because the Java class it names already exists and
	/// is used directly.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderConfigDescriptor", DoNotGenerateAcw=true)]
	public class DecoderConfigDescriptor : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor {
		/// <summary>
		/// One table per class, shared by every instance and every accessor below; it resolves the
		/// Java class and caches method IDs looked up by the "name.signature" strings passed to its
		/// InstanceMethods calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderConfigDescriptor", typeof (DecoderConfigDescriptor));

		/// <summary>
		/// Raw jclass handle of the Java class, the same value ThresholdClass returns; it is
		/// internal so other code in the assembly can reach the class without going through an
		/// instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overridden so that member lookups made through the base class resolve against this Java
		/// class rather than the BaseDescriptor class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned from a Java method;
		/// transfer tells the base whether this wrapper takes over and later releases javaReference
		/// or leaves it with the caller.
		/// </summary>
		protected DecoderConfigDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds the no-argument Java constructor, signature "()V"; the base is given IntPtr.Zero
		/// so no handle exists until the body below creates the Java object.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DecoderConfigDescriptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero handle means the Java object already exists, as when Java itself created
			// the object and is now building its managed peer, so creating a second Java object
			// here must be skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passes the runtime type rather than DecoderConfigDescriptor, so a managed
				// subclass can be matched to its own Java class instead of this one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Binds the new Java object to this wrapper and takes ownership of the local
				// reference; FinishCreateInstance on the next line needs the handle already set,
				// so the order of these three calls matters.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for getAudioSpecificInfo; it stays null until the runtime first
		/// asks for the handler and then is reused for every later registration.
		/// </summary>
		static Delegate cb_getAudioSpecificInfo;
#pragma warning disable 0169
		static Delegate GetGetAudioSpecificInfoHandler ()
		{
			// Creates the delegate only once; JNINativeWrapper.CreateDelegate wraps
			// n_GetAudioSpecificInfo so it can be called from Java with the _JniMarshal_PP_L shape
			// (env, this, returning an object reference).
			if (cb_getAudioSpecificInfo == null)
				cb_getAudioSpecificInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAudioSpecificInfo);
			return cb_getAudioSpecificInfo;
		}
		/// <summary>
		/// Entry point when Java calls getAudioSpecificInfo on an object whose managed peer
		/// overrides AudioSpecificInfo; it looks up the peer and returns the property value as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetAudioSpecificInfo (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the calling Java frame; taking
			// ownership here would release a reference that Java still uses.
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a local reference it owns, so a fresh one is created from the managed
			// result instead of handing back the wrapper's own handle.
			return JNIEnv.ToLocalJniHandle (__this.AudioSpecificInfo);
		}
#pragma warning restore 0169

		static Delegate cb_setAudioSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_AudioSpecificConfig_;
#pragma warning disable 0169
		static Delegate GetSetAudioSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_AudioSpecificConfig_Handler ()
		{
			if (cb_setAudioSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_AudioSpecificConfig_ == null)
				cb_setAudioSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_AudioSpecificConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAudioSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_AudioSpecificConfig_);
			return cb_setAudioSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_AudioSpecificConfig_;
		}

		/// <summary>
		/// Reverse path for setAudioSpecificInfo: both incoming handles are wrapped without taking
		/// ownership, then the managed setter runs so a managed override sees the call.
		/// </summary>
		static void n_SetAudioSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_AudioSpecificConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_audioSpecificInfo)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var audioSpecificInfo = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.AudioSpecificConfig> (native_audioSpecificInfo, JniHandleOwnership.DoNotTransfer);
			__this.AudioSpecificInfo = audioSpecificInfo;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes go straight to the Java getter and setter; nothing is stored on the
		/// managed side, so two reads may return distinct wrapper objects for the same Java value.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.AudioSpecificConfig AudioSpecificInfo {
			[global::Android.Runtime.Register ("getAudioSpecificInfo", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/AudioSpecificConfig;", "GetGetAudioSpecificInfoHandler")]
			get {
				try {
					// The key string must match the Java method name and JNI signature exactly, or
					// the method ID lookup in _members fails at run time.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAudioSpecificInfo.()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/AudioSpecificConfig;", this, null);
					// TransferLocalRef lets the returned wrapper take over the local reference
					// from the call, so the reference is released when the wrapper is done with it
					// instead of piling up in the JNI frame.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.AudioSpecificConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setAudioSpecificInfo", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/AudioSpecificConfig;)V", "GetSetAudioSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_AudioSpecificConfig_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as IntPtr.Zero, which Java receives as a null
					// reference; otherwise the wrapper's handle is passed as the single argument.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAudioSpecificInfo.(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/AudioSpecificConfig;)V", this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call returns, so it
					// cannot be collected and its handle released while Java is still using the
					// argument.
					System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The same cached-delegate pattern as above, now for a primitive: the _JniMarshal_PP_J
		/// shape returns a Java long directly, with no reference handling.
		/// </summary>
		static Delegate cb_getAvgBitRate;
#pragma warning disable 0169
		static Delegate GetGetAvgBitRateHandler ()
		{
			if (cb_getAvgBitRate == null)
				cb_getAvgBitRate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetAvgBitRate);
			return cb_getAvgBitRate;
		}

		/// <summary>
		/// Primitive results cross JNI by value, so unlike the object getters there is no local
		/// reference to create or release.
		/// </summary>
		static long n_GetAvgBitRate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AvgBitRate;
		}
#pragma warning restore 0169

		static Delegate cb_setAvgBitRate_J;
#pragma warning disable 0169
		static Delegate GetSetAvgBitRate_JHandler ()
		{
			if (cb_setAvgBitRate_J == null)
				cb_setAvgBitRate_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetAvgBitRate_J);
			return cb_setAvgBitRate_J;
		}

		static void n_SetAvgBitRate_J (IntPtr jnienv, IntPtr native__this, long avgBitRate)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AvgBitRate = avgBitRate;
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI type J is a 64-bit Java long, hence long here; BufferSizeDB, ObjectTypeIndication,
		/// StreamType and UpStream use I, a 32-bit int.
		/// </summary>
		public virtual unsafe long AvgBitRate {
			[global::Android.Runtime.Register ("getAvgBitRate", "()J", "GetGetAvgBitRateHandler")]
			get {
				try {
					// InvokeVirtualInt64Method returns the Java long as is; no range check or
					// conversion happens on the managed side.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getAvgBitRate.()J", this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setAvgBitRate", "(J)V", "GetSetAvgBitRate_JHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The primitive is copied into the argument slot, so there is no wrapper to
					// keep alive and no null case to handle, unlike the object setters.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAvgBitRate.(J)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getBufferSizeDB;
#pragma warning disable 0169
		static Delegate GetGetBufferSizeDBHandler ()
		{
			if (cb_getBufferSizeDB == null)
				cb_getBufferSizeDB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBufferSizeDB);
			return cb_getBufferSizeDB;
		}

		static int n_GetBufferSizeDB (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BufferSizeDB;
		}
#pragma warning restore 0169

		static Delegate cb_setBufferSizeDB_I;
#pragma warning disable 0169
		static Delegate GetSetBufferSizeDB_IHandler ()
		{
			if (cb_setBufferSizeDB_I == null)
				cb_setBufferSizeDB_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBufferSizeDB_I);
			return cb_setBufferSizeDB_I;
		}

		static void n_SetBufferSizeDB_I (IntPtr jnienv, IntPtr native__this, int bufferSizeDB)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BufferSizeDB = bufferSizeDB;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same forwarding pattern as AvgBitRate but with an int; any limits on the value are
		/// decided by the Java methods, not here.
		/// </summary>
		public virtual unsafe int BufferSizeDB {
			[global::Android.Runtime.Register ("getBufferSizeDB", "()I", "GetGetBufferSizeDBHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getBufferSizeDB.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setBufferSizeDB", "(I)V", "GetSetBufferSizeDB_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setBufferSizeDB.(I)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getDecoderSpecificInfo;
#pragma warning disable 0169
		static Delegate GetGetDecoderSpecificInfoHandler ()
		{
			if (cb_getDecoderSpecificInfo == null)
				cb_getDecoderSpecificInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDecoderSpecificInfo);
			return cb_getDecoderSpecificInfo;
		}

		static IntPtr n_GetDecoderSpecificInfo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DecoderSpecificInfo);
		}
#pragma warning restore 0169

		static Delegate cb_setDecoderSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderSpecificInfo_;
#pragma warning disable 0169
		static Delegate GetSetDecoderSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderSpecificInfo_Handler ()
		{
			if (cb_setDecoderSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderSpecificInfo_ == null)
				cb_setDecoderSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderSpecificInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDecoderSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderSpecificInfo_);
			return cb_setDecoderSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderSpecificInfo_;
		}

		static void n_SetDecoderSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderSpecificInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_decoderSpecificInfo)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var decoderSpecificInfo = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderSpecificInfo> (native_decoderSpecificInfo, JniHandleOwnership.DoNotTransfer);
			__this.DecoderSpecificInfo = decoderSpecificInfo;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to the Java getter and setter for DecoderSpecificInfo with the same reference
		/// rules as AudioSpecificInfo: null in becomes a Java null, and a result wrapper owns its
		/// local reference.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderSpecificInfo DecoderSpecificInfo {
			[global::Android.Runtime.Register ("getDecoderSpecificInfo", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderSpecificInfo;", "GetGetDecoderSpecificInfoHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDecoderSpecificInfo.()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderSpecificInfo;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderSpecificInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setDecoderSpecificInfo", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderSpecificInfo;)V", "GetSetDecoderSpecificInfo_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderSpecificInfo_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null maps to IntPtr.Zero here as in the AudioSpecificInfo setter.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDecoderSpecificInfo.(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderSpecificInfo;)V", this, __args);
				} finally {
					System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getMaxBitRate;
#pragma warning disable 0169
		static Delegate GetGetMaxBitRateHandler ()
		{
			if (cb_getMaxBitRate == null)
				cb_getMaxBitRate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetMaxBitRate);
			return cb_getMaxBitRate;
		}

		static long n_GetMaxBitRate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxBitRate;
		}
#pragma warning restore 0169

		static Delegate cb_setMaxBitRate_J;
#pragma warning disable 0169
		static Delegate GetSetMaxBitRate_JHandler ()
		{
			if (cb_setMaxBitRate_J == null)
				cb_setMaxBitRate_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetMaxBitRate_J);
			return cb_setMaxBitRate_J;
		}

		static void n_SetMaxBitRate_J (IntPtr jnienv, IntPtr native__this, long maxBitRate)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxBitRate = maxBitRate;
		}
#pragma warning restore 0169

		/// <summary>
		/// 64-bit counterpart to AvgBitRate, using the same J signatures and
		/// InvokeVirtualInt64Method.
		/// </summary>
		public virtual unsafe long MaxBitRate {
			[global::Android.Runtime.Register ("getMaxBitRate", "()J", "GetGetMaxBitRateHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getMaxBitRate.()J", this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setMaxBitRate", "(J)V", "GetSetMaxBitRate_JHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setMaxBitRate.(J)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getObjectTypeIndication;
#pragma warning disable 0169
		static Delegate GetGetObjectTypeIndicationHandler ()
		{
			if (cb_getObjectTypeIndication == null)
				cb_getObjectTypeIndication = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetObjectTypeIndication);
			return cb_getObjectTypeIndication;
		}

		static int n_GetObjectTypeIndication (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ObjectTypeIndication;
		}
#pragma warning restore 0169

		static Delegate cb_setObjectTypeIndication_I;
#pragma warning disable 0169
		static Delegate GetSetObjectTypeIndication_IHandler ()
		{
			if (cb_setObjectTypeIndication_I == null)
				cb_setObjectTypeIndication_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetObjectTypeIndication_I);
			return cb_setObjectTypeIndication_I;
		}

		static void n_SetObjectTypeIndication_I (IntPtr jnienv, IntPtr native__this, int objectTypeIndication)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ObjectTypeIndication = objectTypeIndication;
		}
#pragma warning restore 0169

		/// <summary>
		/// Plain int forwarded to getObjectTypeIndication and setObjectTypeIndication; the wrapper
		/// assigns no meaning to the number.
		/// </summary>
		public virtual unsafe int ObjectTypeIndication {
			[global::Android.Runtime.Register ("getObjectTypeIndication", "()I", "GetGetObjectTypeIndicationHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getObjectTypeIndication.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setObjectTypeIndication", "(I)V", "GetSetObjectTypeIndication_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setObjectTypeIndication.(I)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getProfileLevelIndicationDescriptors;
#pragma warning disable 0169
		static Delegate GetGetProfileLevelIndicationDescriptorsHandler ()
		{
			if (cb_getProfileLevelIndicationDescriptors == null)
				cb_getProfileLevelIndicationDescriptors = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProfileLevelIndicationDescriptors);
			return cb_getProfileLevelIndicationDescriptors;
		}

		static IntPtr n_GetProfileLevelIndicationDescriptors (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a Java list handle with JavaList, since the Java
			// caller expects a java.util.List reference.
			return JavaList<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ProfileLevelIndicationDescriptor>.ToLocalJniHandle (__this.ProfileLevelIndicationDescriptors);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only: only getProfileLevelIndicationDescriptors is registered, so there is no
		/// setter and no matching setter callback.
		/// </summary>
		public virtual unsafe IList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ProfileLevelIndicationDescriptor> ProfileLevelIndicationDescriptors {
			[global::Android.Runtime.Register ("getProfileLevelIndicationDescriptors", "()Ljava/util/List;", "GetGetProfileLevelIndicationDescriptorsHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getProfileLevelIndicationDescriptors.()Ljava/util/List;", this, null);
					// The JNI signature returns a raw java/util/List, so
					// JavaList<ProfileLevelIndicationDescriptor> supplies the element type and
					// takes ownership of the local reference.
					return JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ProfileLevelIndicationDescriptor>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getStreamType;
#pragma warning disable 0169
		static Delegate GetGetStreamTypeHandler ()
		{
			if (cb_getStreamType == null)
				cb_getStreamType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStreamType);
			return cb_getStreamType;
		}

		static int n_GetStreamType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StreamType;
		}
#pragma warning restore 0169

		static Delegate cb_setStreamType_I;
#pragma warning disable 0169
		static Delegate GetSetStreamType_IHandler ()
		{
			if (cb_setStreamType_I == null)
				cb_setStreamType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStreamType_I);
			return cb_setStreamType_I;
		}

		static void n_SetStreamType_I (IntPtr jnienv, IntPtr native__this, int streamType)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StreamType = streamType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int property forwarded to getStreamType and setStreamType, following the same pattern as
		/// BufferSizeDB.
		/// </summary>
		public virtual unsafe int StreamType {
			[global::Android.Runtime.Register ("getStreamType", "()I", "GetGetStreamTypeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getStreamType.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setStreamType", "(I)V", "GetSetStreamType_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setStreamType.(I)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getUpStream;
#pragma warning disable 0169
		static Delegate GetGetUpStreamHandler ()
		{
			if (cb_getUpStream == null)
				cb_getUpStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUpStream);
			return cb_getUpStream;
		}

		static int n_GetUpStream (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UpStream;
		}
#pragma warning restore 0169

		static Delegate cb_setUpStream_I;
#pragma warning disable 0169
		static Delegate GetSetUpStream_IHandler ()
		{
			if (cb_setUpStream_I == null)
				cb_setUpStream_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUpStream_I);
			return cb_setUpStream_I;
		}

		static void n_SetUpStream_I (IntPtr jnienv, IntPtr native__this, int upStream)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpStream = upStream;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int property forwarded to getUpStream and setUpStream; the value is passed through
		/// unchanged in both directions.
		/// </summary>
		public virtual unsafe int UpStream {
			[global::Android.Runtime.Register ("getUpStream", "()I", "GetGetUpStreamHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUpStream.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setUpStream", "(I)V", "GetSetUpStream_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setUpStream.(I)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_parseDetail_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetParseDetail_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parseDetail_Ljava_nio_ByteBuffer_ == null)
				cb_parseDetail_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ParseDetail_Ljava_nio_ByteBuffer_);
			return cb_parseDetail_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Lets Java reach a managed ParseDetail override; the ByteBuffer is wrapped without taking
		/// ownership because the reference belongs to the Java caller.
		/// </summary>
		static void n_ParseDetail_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var bb = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer);
			__this.ParseDetail (bb);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the BaseDescriptor member and hands the buffer to the Java parseDetail;
		/// whatever that method reads from the buffer or changes in the object happens on the Java
		/// side.
		/// </summary>
		[global::Android.Runtime.Register ("parseDetail", "(Ljava/nio/ByteBuffer;)V", "GetParseDetail_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void ParseDetail (global::Java.Nio.ByteBuffer bb)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is forwarded as a Java null rather than rejected here, so any
				// handling of that case is left to the Java method.
				__args [0] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("parseDetail.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the buffer wrapper alive until parseDetail returns, for the same reason as
				// in the setters.
				System.GC.KeepAlive (bb);
			}
		}

		static Delegate cb_serialize;
#pragma warning disable 0169
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize == null)
				cb_serialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Serialize);
			return cb_serialize;
		}

		/// <summary>
		/// Lets Java reach a managed Serialize override; the returned ByteBuffer is given back to
		/// Java as a new local reference.
		/// </summary>
		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Serialize ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides BaseDescriptor.Serialize; the buffer is produced entirely by the Java
		/// serialize method, and the result wrapper owns the returned local reference.
		/// </summary>
		[global::Android.Runtime.Register ("serialize", "()Ljava/nio/ByteBuffer;", "GetSerializeHandler")]
		public override unsafe global::Java.Nio.ByteBuffer Serialize ()
		{
			try {
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("serialize.()Ljava/nio/ByteBuffer;", this, null);
				return global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
