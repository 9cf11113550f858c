/*
 * Exposes a Java H.265 track class, its nested NalUnitHeader class and its PARSE_STATE enum to
 * managed code through JNI. Each managed method packs its arguments into a stack array of
 * JniArgumentValue, calls the Java method by name and signature through the class's static
 * `_members` table, and wraps any returned reference as a managed peer. Calls the other way come
 * from Java into overridden virtual methods. Java first reaches the static `Get...Handler` method
 * named in the Register attribute, which returns a cached delegate to an `n_` method. That method
 * finds the managed peer for the Java object and calls the virtual method. The int constants are
 * plain copies of the Java class's static fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.H265 {
	/// <summary>
	/// The Register attribute maps this type to the Java class name. DoNotGenerateAcw=true tells
	/// the build not to emit a Java wrapper class for it, because the Java class already exists in
	/// the bound library.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld", DoNotGenerateAcw=true)]
	public class H265TrackImplOld : global::Java.Lang.Object {
		/// <summary>
		/// Each constant carries the Java field name in its Register attribute so the two can be
		/// matched. Being a C# const, the value is compiled into every caller. Changing it here
		/// would change only those callers and not the Java class.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("AUD_NUT")]
		public const int AudNut = 35;
		[global::Android.Runtime.RegisterAttribute ("PPS_NUT")]
		public const int PpsNut = 34;
		[global::Android.Runtime.RegisterAttribute ("PREFIX_SEI_NUT")]
		public const int PrefixSeiNut = 39;

		/// <summary>
		/// The RSV_NVCL and UNSPEC constants follow the same rule: the number must stay equal to
		/// the Java field of the same name, or managed comparisons against values that Java returns
		/// will not match.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("RSV_NVCL41")]
		public const int RsvNvcl41 = 41;

		[global::Android.Runtime.RegisterAttribute ("RSV_NVCL42")]
		public const int RsvNvcl42 = 42;

		[global::Android.Runtime.RegisterAttribute ("RSV_NVCL43")]
		public const int RsvNvcl43 = 43;

		[global::Android.Runtime.RegisterAttribute ("RSV_NVCL44")]
		public const int RsvNvcl44 = 44;

		[global::Android.Runtime.RegisterAttribute ("SPS_NUT")]
		public const int SpsNut = 33;

		[global::Android.Runtime.RegisterAttribute ("UNSPEC48")]
		public const int Unspec48 = 48;

		[global::Android.Runtime.RegisterAttribute ("UNSPEC49")]
		public const int Unspec49 = 49;

		[global::Android.Runtime.RegisterAttribute ("UNSPEC50")]
		public const int Unspec50 = 50;

		[global::Android.Runtime.RegisterAttribute ("UNSPEC51")]
		public const int Unspec51 = 51;

		[global::Android.Runtime.RegisterAttribute ("UNSPEC52")]
		public const int Unspec52 = 52;

		[global::Android.Runtime.RegisterAttribute ("UNSPEC53")]
		public const int Unspec53 = 53;

		[global::Android.Runtime.RegisterAttribute ("UNSPEC54")]
		public const int Unspec54 = 54;

		[global::Android.Runtime.RegisterAttribute ("UNSPEC55")]
		public const int Unspec55 = 55;
		[global::Android.Runtime.RegisterAttribute ("VPS_NUT")]
		public const int VpsNut = 32;
		/// <summary>
		/// Gives other binding code the JNI class handle for the Java class. It reads the handle
		/// from the shared `_members` table instead of looking the class up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so that instance calls made
		/// through the base resolve against this Java class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Along with ThresholdType, tells the runtime which Java class and which managed type this
		/// binding level stands for.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. `transfer` says whether
		/// this wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected H265TrackImplOld (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the delegate that Java calls for createSample. It is built on first request and
		/// reused on every later one.
		/// </summary>
		static Delegate? cb_createSample_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this through the name given in CreateSample's Register attribute when
		/// it registers native methods for a managed subclass that overrides CreateSample.
		/// </summary>
		static Delegate GetCreateSample_Ljava_util_List_Handler ()
		{
			if (cb_createSample_Ljava_util_List_ == null)
				cb_createSample_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateSample_Ljava_util_List_);
			return cb_createSample_Ljava_util_List_;
		}

		/// <summary>
		/// Java calls this for createSample on a managed subclass. DoNotTransfer leaves both
		/// incoming references owned by Java. The list is wrapped as a JavaList. The virtual
		/// CreateSample runs, so a managed override takes effect, and the result goes back to Java
		/// as a new local reference.
		/// </summary>
		static IntPtr n_CreateSample_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nals)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// If Java passed null, `nals` is null here. The `!` only silences the compiler, so the
			// override receives that null as it is.
			global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer>? nals = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (native_nals, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateSample (nals!));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImplOld']/method[@name='createSample' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.nio.ByteBuffer&gt;']]"
		[Register ("createSample", "(Ljava/util/List;)Lcom/googlecode/mp4parser/authoring/Sample;", "GetCreateSample_Ljava_util_List_Handler")]
		protected virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.ISample CreateSample (global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> nals)
		{
			// The id is "name.signature". It must match the Java method exactly, or the method
			// lookup fails when the call is made.
			const string __id = "createSample.(Ljava/util/List;)Lcom/googlecode/mp4parser/authoring/Sample;";
			// Converts the managed list into a Java list local reference. The finally block
			// releases it, whether the call returns or throws.
			IntPtr native_nals = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.ToLocalJniHandle (nals);
			try {
				// One JniArgumentValue slot for each Java parameter, placed on the stack so that
				// no heap allocation is made per call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_nals);
				// When `this` is exactly this binding type, the call dispatches virtually in Java.
				// For a managed subclass it calls the Java implementation non-virtually, so an
				// override that calls base does not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef makes the wrapper take over the returned local reference and
				// release it.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ISample> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// JNI allows only a limited number of local references per frame, so the list
				// reference is deleted at once. KeepAlive keeps `nals` from being collected before
				// the Java call has finished with it.
				JNIEnv.DeleteLocalRef (native_nals);
				global::System.GC.KeepAlive (nals);
			}
		}

		/// <summary>
		/// Cached callback delegate for getFrameRate. It follows the same lazy pattern as the
		/// createSample handler.
		/// </summary>
		static Delegate? cb_getFrameRate_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetFrameRate_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getFrameRate_Ljava_nio_ByteBuffer_ == null)
				cb_getFrameRate_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetFrameRate_Ljava_nio_ByteBuffer_);
			return cb_getFrameRate_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java's entry into an overridden GetFrameRate. The int result goes back by value, so no
		/// reference has to be created.
		/// </summary>
		static int n_GetFrameRate_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_vps)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? vps = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_vps, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.GetFrameRate (vps!);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImplOld']/method[@name='getFrameRate' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getFrameRate", "(Ljava/nio/ByteBuffer;)I", "GetGetFrameRate_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe int GetFrameRate (global::Java.Nio.ByteBuffer vps)
		{
			// The trailing "I" in the signature is the JNI descriptor for an int return, and it
			// selects InvokeVirtualInt32Method below.
			const string __id = "getFrameRate.(Ljava/nio/ByteBuffer;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null `vps` is passed as IntPtr.Zero, which Java receives as a null reference.
				__args [0] = new JniArgumentValue ((object) vps == null ? IntPtr.Zero : ((global::Java.Lang.Object) vps).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the buffer wrapper alive until the call returns, so its Java reference
				// stays valid throughout the call.
				global::System.GC.KeepAlive (vps);
			}
		}

		/// <summary>
		/// Cached callback delegate for getNalUnitHeader, built on first use.
		/// </summary>
		static Delegate? cb_getNalUnitHeader_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetNalUnitHeader_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getNalUnitHeader_Ljava_nio_ByteBuffer_ == null)
				cb_getNalUnitHeader_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNalUnitHeader_Ljava_nio_ByteBuffer_);
			return cb_getNalUnitHeader_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java's entry into an overridden GetNalUnitHeader. It wraps the incoming buffer without
		/// taking ownership and returns the header as a fresh local reference.
		/// </summary>
		static IntPtr n_GetNalUnitHeader_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nal)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? nal = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_nal, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetNalUnitHeader (nal!));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImplOld']/method[@name='getNalUnitHeader' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getNalUnitHeader", "(Ljava/nio/ByteBuffer;)Lcom/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld$NalUnitHeader;", "GetGetNalUnitHeader_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld.NalUnitHeader GetNalUnitHeader (global::Java.Nio.ByteBuffer nal)
		{
			// The return descriptor names the nested Java class using `$`, the JNI form for an
			// inner class.
			const string __id = "getNalUnitHeader.(Ljava/nio/ByteBuffer;)Lcom/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld$NalUnitHeader;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) nal == null ? IntPtr.Zero : ((global::Java.Lang.Object) nal).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java object as the managed NalUnitHeader peer and takes over
				// its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld.NalUnitHeader> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (nal);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImplOld']/method[@name='main' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("main", "([Ljava/lang/String;)V", "")]
		public static unsafe void Main (string[] args)
		{
			// The Register attribute names no handler, so Main is static and not overridable. It
			// is a plain call into the Java static method.
			const string __id = "main.([Ljava/lang/String;)V";
			// Builds a Java String array from `args` before the call.
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Only when `args` is not null are the elements copied back from the Java array
				// and the local reference deleted. Any element that Java replaced during the call
				// therefore appears in the managed array afterwards.
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				global::System.GC.KeepAlive (args);
			}
		}

		/// <summary>
		/// Cached callback delegate for profile_tier_level. Its marshal type takes an int and a
		/// reference and returns void.
		/// </summary>
		static Delegate? cb_profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_;
#pragma warning disable 0169
		static Delegate GetProfile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_Handler ()
		{
			if (cb_profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_ == null)
				cb_profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_Profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_);
			return cb_profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_;
		}

		/// <summary>
		/// Java's entry into an overridden Profile_tier_level. The int arrives by value and the
		/// reader is wrapped without taking ownership.
		/// </summary>
		static void n_Profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_ (IntPtr jnienv, IntPtr native__this, int maxNumSubLayersMinus1, IntPtr native_r)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader? r = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (native_r, JniHandleOwnership.DoNotTransfer);
			__this.Profile_tier_level (maxNumSubLayersMinus1, r!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImplOld']/method[@name='profile_tier_level' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.googlecode.mp4parser.h264.read.CAVLCReader']]"
		[Register ("profile_tier_level", "(ILcom/googlecode/mp4parser/h264/read/CAVLCReader;)V", "GetProfile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_Handler")]
		public virtual unsafe void Profile_tier_level (int maxNumSubLayersMinus1, global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader r)
		{
			// Two JNI arguments, an int and a CAVLCReader reference, in the order the signature
			// gives them.
			const string __id = "profile_tier_level.(ILcom/googlecode/mp4parser/h264/read/CAVLCReader;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The int goes into the first slot by value. Only the reader needs a handle and a
				// KeepAlive.
				__args [0] = new JniArgumentValue (maxNumSubLayersMinus1);
				__args [1] = new JniArgumentValue ((object) r == null ? IntPtr.Zero : ((global::Java.Lang.Object) r).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (r);
			}
		}

		/// <summary>
		/// The member table shared by every instance and every static call of this class. It pairs
		/// the Java class name with the managed type and resolves method and field ids by their
		/// `__id` strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld", typeof (H265TrackImplOld));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImplOld']/constructor[@name='H265TrackImplOld' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.DataSource']]"
		[Register (".ctor", "(Lcom/googlecode/mp4parser/DataSource;)V", "")]
		public unsafe H265TrackImplOld (global::Com.Googlecode.Mp4parser.IDataSource ds) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the object is already bound to a Java instance, which
			// happens when Java created it and the runtime is building its managed peer. Returning
			// here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null data source is passed as a null Java reference. How the Java constructor
				// treats that is decided on the Java side.
				__args [0] = new JniArgumentValue ((object) ds == null ? IntPtr.Zero : ((global::Java.Lang.Object) ds).Handle);
				// For a managed subclass, StartCreateInstance only allocates the Java object, and
				// FinishCreateInstance then runs the Java constructor. Setting the handle in
				// between lets virtual calls made during that constructor reach this managed peer.
				var __result = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", ((object) this).GetType (), __args);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", this, __args);
			} finally {
				// Keeps the data source wrapper alive until the Java constructor has returned.
				global::System.GC.KeepAlive (ds);
			}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImplOld.NalUnitHeader']"
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld$NalUnitHeader", DoNotGenerateAcw=true)]
		public class NalUnitHeader : global::Java.Lang.Object {
			/// <summary>
			/// NalUnitHeader has its own member table for the nested Java class. `new` hides the
			/// outer class_ref, so this one returns the handle of the nested class and not the
			/// outer one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java NalUnitHeader, for example the one returned by
			/// GetNalUnitHeader.
			/// </summary>
			protected NalUnitHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The `$` in the name is how JNI addresses a nested Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld$NalUnitHeader", typeof (NalUnitHeader));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImplOld.NalUnitHeader']/constructor[@name='H265TrackImplOld.NalUnitHeader' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe NalUnitHeader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same early return as the outer constructor. It skips creation when Java already
				// made the object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// The no-argument signature "()V" takes a null argument pointer, so there is
					// nothing to keep alive and the finally block is empty.
					var __result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImplOld.PARSE_STATE']"
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld$PARSE_STATE", DoNotGenerateAcw=true)]
		public sealed class PARSE_STATE : global::Java.Lang.Enum {
			/// <summary>
			/// Each access reads the Java static field through its "NAME.descriptor" id and wraps
			/// the result. Nothing is cached on the managed side, so each read makes a JNI call.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("AUD_SEI_SLICE")]
			public static global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld.PARSE_STATE AudSeiSlice {
				get {
					// The type descriptor in the id must name the enum class itself, or the field
					// lookup fails.
					const string __id = "AUD_SEI_SLICE.Lcom/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld$PARSE_STATE;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld.PARSE_STATE> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Reads the SEI_SLICE constant in the same way as AudSeiSlice.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("SEI_SLICE")]
			public static global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld.PARSE_STATE SeiSlice {
				get {
					const string __id = "SEI_SLICE.Lcom/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld$PARSE_STATE;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld.PARSE_STATE> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Reads the SLICE_OES_EOB constant in the same way.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("SLICE_OES_EOB")]
			public static global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld.PARSE_STATE SliceOesEob {
				get {
					const string __id = "SLICE_OES_EOB.Lcom/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld$PARSE_STATE;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld.PARSE_STATE> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Hides the outer class_ref so that it returns the handle of the PARSE_STATE enum
			/// class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The constructor is internal, so managed code cannot create new enum values. It only
			/// wraps references that Java hands back.
			/// </summary>
			internal PARSE_STATE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the enum class, used by the field getters, ValueOf and Values.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld$PARSE_STATE", typeof (PARSE_STATE));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImplOld.PARSE_STATE']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld$PARSE_STATE;", "")]
			public static unsafe global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld.PARSE_STATE ValueOf (string p0)
			{
				// Java enum valueOf looks up a constant by its exact declared name. An unknown
				// name makes Java throw IllegalArgumentException, and a null name makes it throw
				// NullPointerException.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld$PARSE_STATE;";
				// The name is converted to a Java string local reference, which the finally block
				// deletes after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld.PARSE_STATE> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImplOld.PARSE_STATE']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld$PARSE_STATE;", "")]
			public static unsafe global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld.PARSE_STATE[] Values ()
			{
				// Java's values() returns a new array on each call. GetArray takes over that
				// array's local reference and converts it into a managed array of PARSE_STATE
				// wrappers.
				const string __id = "values.()[Lcom/googlecode/mp4parser/authoring/tracks/h265/H265TrackImplOld$PARSE_STATE;";
				try {
					// A static method with no parameters takes null for its arguments.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld.PARSE_STATE[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImplOld.PARSE_STATE));
				} finally {
				}
			}
		}
	}
}
