using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.H265
{
	/// <summary>
	/// No Java callable wrapper is generated because the Java class already exists in the bound
	/// library.
	/// </summary>
	[Register ("com/googlecode/mp4parser/authoring/tracks/h265/H265TrackImpl", DoNotGenerateAcw=true)]
	public class H265TrackImpl : global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack, global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.IH265NalUnitTypes, IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// The Java class name here must match the Register attribute above, or method and
		/// constructor lookups fail at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/h265/H265TrackImpl", typeof (H265TrackImpl));

		/// <summary>
		/// Marshalling delegates are built on first use by the Get…Handler methods and then reused.
		/// The Register attribute names the method, and the Java side calls it when a managed
		/// subclass overrides the member.
		/// </summary>
		static Delegate cb_getHandler;
		static Delegate cb_getSampleDescriptionBox;
		static Delegate cb_getSamples;
		static Delegate cb_wrapUp_Ljava_util_List_arrayZarrayZ;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the invoke helpers tell this class from a managed
		/// subclass, so a base call from an override goes to the Java implementation instead of
		/// back into the override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance. The transfer value says whether
		/// this wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected H265TrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/googlecode/mp4parser/DataSource;)V", "")]
		public unsafe H265TrackImpl (global::Com.Googlecode.Mp4parser.IDataSource dataSource) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/googlecode/mp4parser/DataSource;)V";

			// A handle that is already set means the Java object exists, either because a subclass
			// constructor made it or because the runtime is wrapping an instance created on the
			// Java side. Creating a second Java instance here would orphan the first.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef hands the new local reference to this wrapper, which then owns
				// releasing it. FinishCreateInstance must run after SetHandle, because it works on
				// the bound handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the managed data source alive until the constructor returns. Otherwise it
				// could be collected, and its Java handle freed, while the constructor call still
				// uses that handle.
				global::System.GC.KeepAlive (dataSource);
			}
		}

		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetHandler));
			return cb_getHandler;
		}

		/// <summary>
		/// Entered from Java. The incoming references belong to the JNI frame, hence DoNotTransfer,
		/// and the returned string is a new local reference for Java to own.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<H265TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handler);
		}

		public override unsafe string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				const string __id = "getHandler.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef frees the Java string reference once it has been turned into a
				// managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSampleDescriptionBox));
			return cb_getSampleDescriptionBox;
		}

		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<H265TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}

		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSamples));
			return cb_getSamples;
		}

		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<H265TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list is turned into a new Java list reference that the Java caller owns.
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}

		public override unsafe IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				const string __id = "getSamples.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned list wraps the Java list. It owns the reference it was given.
				return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static, and registered with no connector, so it cannot be overridden from managed code.
		/// </summary>
		[Register ("getNalUnitHeader", "(Ljava/nio/ByteBuffer;)Lcom/googlecode/mp4parser/authoring/tracks/h265/H265NalUnitHeader;", "")]
		public static unsafe global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265NalUnitHeader GetNalUnitHeader (global::Java.Nio.ByteBuffer nal)
		{
			const string __id = "getNalUnitHeader.(Ljava/nio/ByteBuffer;)Lcom/googlecode/mp4parser/authoring/tracks/h265/H265NalUnitHeader;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is passed to Java as a null reference. What happens then is up to
				// the Java method.
				__args [0] = new JniArgumentValue ((nal == null) ? IntPtr.Zero : ((global::Java.Lang.Object) nal).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265NalUnitHeader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (nal);
			}
		}

		[Register ("main", "([Ljava/lang/String;)V", "")]
		public static unsafe void Main (string[] args)
		{
			const string __id = "main.([Ljava/lang/String;)V";
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The Java method may have replaced entries in the string array, so the managed
				// array is refreshed before the local reference is dropped. A null args has
				// nothing to copy back.
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				global::System.GC.KeepAlive (args);
			}
		}

		static Delegate GetWrapUp_Ljava_util_List_arrayZarrayZHandler ()
		{
			if (cb_wrapUp_Ljava_util_List_arrayZarrayZ == null)
				cb_wrapUp_Ljava_util_List_arrayZarrayZ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLLL_V (n_WrapUp_Ljava_util_List_arrayZarrayZ));
			return cb_wrapUp_Ljava_util_List_arrayZarrayZ;
		}

		static void n_WrapUp_Ljava_util_List_arrayZarrayZ (IntPtr jnienv, IntPtr native__this, IntPtr native_nals, IntPtr native_vclNalUnitSeenInAU, IntPtr native_isIdr)
		{
			var __this = global::Java.Lang.Object.GetObject<H265TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The list wraps the caller's Java list, so changes made here are seen on the Java
			// side without copying.
			var nals = JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (native_nals, JniHandleOwnership.DoNotTransfer);
			var vclNalUnitSeenInAU = (bool[]) JNIEnv.GetArray (native_vclNalUnitSeenInAU, JniHandleOwnership.DoNotTransfer, typeof (bool));
			var isIdr = (bool[]) JNIEnv.GetArray (native_isIdr, JniHandleOwnership.DoNotTransfer, typeof (bool));
			__this.WrapUp (nals, vclNalUnitSeenInAU, isIdr);
			// The managed arrays are copies of the Java arrays. An override that changes flags
			// must have them written back, or the Java caller never sees them. A null Java array
			// comes through as null and is skipped.
			if (vclNalUnitSeenInAU != null)
				JNIEnv.CopyArray (vclNalUnitSeenInAU, native_vclNalUnitSeenInAU);
			if (isIdr != null)
				JNIEnv.CopyArray (isIdr, native_isIdr);
		}

		[Register ("wrapUp", "(Ljava/util/List;[Z[Z)V", "GetWrapUp_Ljava_util_List_arrayZarrayZHandler")]
		public virtual unsafe void WrapUp (IList<global::Java.Nio.ByteBuffer> nals, bool[] vclNalUnitSeenInAU, bool[] isIdr)
		{
			const string __id = "wrapUp.(Ljava/util/List;[Z[Z)V";
			IntPtr native_nals = JavaList<global::Java.Nio.ByteBuffer>.ToLocalJniHandle (nals);
			// A null array gives no JNI array, so the copy back and the release below are guarded
			// by the same null checks.
			IntPtr native_vclNalUnitSeenInAU = JNIEnv.NewArray (vclNalUnitSeenInAU);
			IntPtr native_isIdr = JNIEnv.NewArray (isIdr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_nals);
				__args [1] = new JniArgumentValue (native_vclNalUnitSeenInAU);
				__args [2] = new JniArgumentValue (native_isIdr);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_nals);
				if (vclNalUnitSeenInAU != null) {
					// Java may write into the boolean arrays, and those writes land in the JNI
					// copy. Copying them back is what lets the caller see the results through its
					// own arrays. Skipping this loses every flag the Java method sets.
					JNIEnv.CopyArray (native_vclNalUnitSeenInAU, vclNalUnitSeenInAU);
					JNIEnv.DeleteLocalRef (native_vclNalUnitSeenInAU);
				}
				if (isIdr != null) {
					JNIEnv.CopyArray (native_isIdr, isIdr);
					JNIEnv.DeleteLocalRef (native_isIdr);
				}
				// Keeps the arguments reachable until the Java call and the copy back have
				// finished.
				global::System.GC.KeepAlive (nals);
				global::System.GC.KeepAlive (vclNalUnitSeenInAU);
				global::System.GC.KeepAlive (isIdr);
			}
		}

		/// <summary>
		/// Mirrors the Java constant fields, which are H.265 nal_unit_type codes. That field is six
		/// bits, so codes run from 0 to 63. Codes below 32 are VCL types and 32 and up are non-VCL.
		/// Codes absent from this list, such as 40 or 56 to 63, have no constant here.
		/// </summary>
		public static class InterfaceConsts
		{
			/// <summary>
			/// The value of the constant field NAL_TYPE_AUD_NUT.
			/// </summary>
			[Register ("NAL_TYPE_AUD_NUT")]
			public const int NalTypeAudNut = 35;
			/// <summary>
			/// The value of the constant field NAL_TYPE_BLA_N_LP.
			/// </summary>
			[Register ("NAL_TYPE_BLA_N_LP")]
			public const int NalTypeBlaNLp = 18;
			/// <summary>
			/// The value of the constant field NAL_TYPE_BLA_W_LP.
			/// </summary>
			[Register ("NAL_TYPE_BLA_W_LP")]
			public const int NalTypeBlaWLp = 16;
			/// <summary>
			/// The value of the constant field NAL_TYPE_BLA_W_RADL.
			/// </summary>
			[Register ("NAL_TYPE_BLA_W_RADL")]
			public const int NalTypeBlaWRadl = 17;
			/// <summary>
			/// The value of the constant field NAL_TYPE_CRA_NUT.
			/// </summary>
			[Register ("NAL_TYPE_CRA_NUT")]
			public const int NalTypeCraNut = 21;
			/// <summary>
			/// The value of the constant field NAL_TYPE_EOB_NUT.
			/// </summary>
			[Register ("NAL_TYPE_EOB_NUT")]
			public const int NalTypeEobNut = 37;
			/// <summary>
			/// The value of the constant field NAL_TYPE_EOS_NUT.
			/// </summary>
			[Register ("NAL_TYPE_EOS_NUT")]
			public const int NalTypeEosNut = 36;
			/// <summary>
			/// The value of the constant field NAL_TYPE_FD_NUT.
			/// </summary>
			[Register ("NAL_TYPE_FD_NUT")]
			public const int NalTypeFdNut = 38;
			/// <summary>
			/// The value of the constant field NAL_TYPE_IDR_N_LP.
			/// </summary>
			[Register ("NAL_TYPE_IDR_N_LP")]
			public const int NalTypeIdrNLp = 20;
			/// <summary>
			/// The value of the constant field NAL_TYPE_IDR_W_RADL.
			/// </summary>
			[Register ("NAL_TYPE_IDR_W_RADL")]
			public const int NalTypeIdrWRadl = 19;
			/// <summary>
			/// The value of the constant field NAL_TYPE_PPS_NUT.
			/// </summary>
			[Register ("NAL_TYPE_PPS_NUT")]
			public const int NalTypePpsNut = 34;
			/// <summary>
			/// The value of the constant field NAL_TYPE_PREFIX_SEI_NUT.
			/// </summary>
			[Register ("NAL_TYPE_PREFIX_SEI_NUT")]
			public const int NalTypePrefixSeiNut = 39;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RADL_N.
			/// </summary>
			[Register ("NAL_TYPE_RADL_N")]
			public const int NalTypeRadlN = 6;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RADL_R.
			/// </summary>
			[Register ("NAL_TYPE_RADL_R")]
			public const int NalTypeRadlR = 7;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RASL_N.
			/// </summary>
			[Register ("NAL_TYPE_RASL_N")]
			public const int NalTypeRaslN = 8;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RASL_R.
			/// </summary>
			[Register ("NAL_TYPE_RASL_R")]
			public const int NalTypeRaslR = 9;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_IRAP_VCL22.
			/// </summary>
			[Register ("NAL_TYPE_RSV_IRAP_VCL22")]
			public const int NalTypeRsvIrapVcl22 = 22;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_IRAP_VCL23.
			/// </summary>
			[Register ("NAL_TYPE_RSV_IRAP_VCL23")]
			public const int NalTypeRsvIrapVcl23 = 23;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_NVCL41.
			/// </summary>
			[Register ("NAL_TYPE_RSV_NVCL41")]
			public const int NalTypeRsvNvcl41 = 41;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_NVCL42.
			/// </summary>
			[Register ("NAL_TYPE_RSV_NVCL42")]
			public const int NalTypeRsvNvcl42 = 42;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_NVCL43.
			/// </summary>
			[Register ("NAL_TYPE_RSV_NVCL43")]
			public const int NalTypeRsvNvcl43 = 43;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_NVCL44.
			/// </summary>
			[Register ("NAL_TYPE_RSV_NVCL44")]
			public const int NalTypeRsvNvcl44 = 44;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL24.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL24")]
			public const int NalTypeRsvVcl24 = 24;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL25.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL25")]
			public const int NalTypeRsvVcl25 = 25;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL26.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL26")]
			public const int NalTypeRsvVcl26 = 26;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL27.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL27")]
			public const int NalTypeRsvVcl27 = 27;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL28.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL28")]
			public const int NalTypeRsvVcl28 = 28;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL29.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL29")]
			public const int NalTypeRsvVcl29 = 29;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL30.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL30")]
			public const int NalTypeRsvVcl30 = 30;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL31.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL31")]
			public const int NalTypeRsvVcl31 = 31;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL_N10.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL_N10")]
			public const int NalTypeRsvVclN10 = 10;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL_N12.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL_N12")]
			public const int NalTypeRsvVclN12 = 12;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL_N14.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL_N14")]
			public const int NalTypeRsvVclN14 = 14;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL_R11.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL_R11")]
			public const int NalTypeRsvVclR11 = 11;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL_R13.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL_R13")]
			public const int NalTypeRsvVclR13 = 13;
			/// <summary>
			/// The value of the constant field NAL_TYPE_RSV_VCL_R15.
			/// </summary>
			[Register ("NAL_TYPE_RSV_VCL_R15")]
			public const int NalTypeRsvVclR15 = 15;
			/// <summary>
			/// The value of the constant field NAL_TYPE_SPS_NUT.
			/// </summary>
			[Register ("NAL_TYPE_SPS_NUT")]
			public const int NalTypeSpsNut = 33;
			/// <summary>
			/// The value of the constant field NAL_TYPE_STSA_N.
			/// </summary>
			[Register ("NAL_TYPE_STSA_N")]
			public const int NalTypeStsaN = 4;
			/// <summary>
			/// The value of the constant field NAL_TYPE_STSA_R.
			/// </summary>
			[Register ("NAL_TYPE_STSA_R")]
			public const int NalTypeStsaR = 5;
			/// <summary>
			/// The value of the constant field NAL_TYPE_TRAIL_N.
			/// </summary>
			[Register ("NAL_TYPE_TRAIL_N")]
			public const int NalTypeTrailN = 0;
			/// <summary>
			/// The value of the constant field NAL_TYPE_TRAIL_R.
			/// </summary>
			[Register ("NAL_TYPE_TRAIL_R")]
			public const int NalTypeTrailR = 1;
			/// <summary>
			/// The value of the constant field NAL_TYPE_TSA_N.
			/// </summary>
			[Register ("NAL_TYPE_TSA_N")]
			public const int NalTypeTsaN = 2;
			/// <summary>
			/// The value of the constant field NAL_TYPE_TSA_R.
			/// </summary>
			[Register ("NAL_TYPE_TSA_R")]
			public const int NalTypeTsaR = 3;
			/// <summary>
			/// The value of the constant field NAL_TYPE_UNSPEC48.
			/// </summary>
			[Register ("NAL_TYPE_UNSPEC48")]
			public const int NalTypeUnspec48 = 48;
			/// <summary>
			/// The value of the constant field NAL_TYPE_UNSPEC49.
			/// </summary>
			[Register ("NAL_TYPE_UNSPEC49")]
			public const int NalTypeUnspec49 = 49;
			/// <summary>
			/// The value of the constant field NAL_TYPE_UNSPEC50.
			/// </summary>
			[Register ("NAL_TYPE_UNSPEC50")]
			public const int NalTypeUnspec50 = 50;
			/// <summary>
			/// The value of the constant field NAL_TYPE_UNSPEC51.
			/// </summary>
			[Register ("NAL_TYPE_UNSPEC51")]
			public const int NalTypeUnspec51 = 51;
			/// <summary>
			/// The value of the constant field NAL_TYPE_UNSPEC52.
			/// </summary>
			[Register ("NAL_TYPE_UNSPEC52")]
			public const int NalTypeUnspec52 = 52;
			/// <summary>
			/// The value of the constant field NAL_TYPE_UNSPEC53.
			/// </summary>
			[Register ("NAL_TYPE_UNSPEC53")]
			public const int NalTypeUnspec53 = 53;
			/// <summary>
			/// The value of the constant field NAL_TYPE_UNSPEC54.
			/// </summary>
			[Register ("NAL_TYPE_UNSPEC54")]
			public const int NalTypeUnspec54 = 54;
			/// <summary>
			/// The value of the constant field NAL_TYPE_UNSPEC55.
			/// </summary>
			[Register ("NAL_TYPE_UNSPEC55")]
			public const int NalTypeUnspec55 = 55;
			/// <summary>
			/// The value of the constant field NAL_TYPE_VPS_NUT.
			/// </summary>
			[Register ("NAL_TYPE_VPS_NUT")]
			public const int NalTypeVpsNut = 32;
		}
	}
}
