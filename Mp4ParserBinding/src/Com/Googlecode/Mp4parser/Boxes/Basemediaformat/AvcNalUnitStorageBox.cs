/*
 * Exposes the Java AvcNalUnitStorageBox to managed code: a size, a length-size value, parameter
 * sets as string lists and arrays, and the parse and write steps on a ByteBuffer. Each member
 * works in two directions. The managed getter or method calls the Java method by name and JNI
 * signature through the shared _members table and converts the result. The paired static n_
 * function is the entry point Java uses when a managed subclass overrides that member; it finds
 * the managed peer and calls the override. Each Get…Handler builds the delegate for its n_
 * function on first request and keeps it in a static cb_ field for later requests.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Basemediaformat {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.basemediaformat']/class[@name='AvcNalUnitStorageBox']"
	[global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/basemediaformat/AvcNalUnitStorageBox", DoNotGenerateAcw=true)]
	public class AvcNalUnitStorageBox : global::Com.Googlecode.Mp4parser.AbstractBox {


		/// <summary>
		/// JNI class handle for this Java class, read from the _members table declared at the end
		/// of the type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Handing this table to the base type makes inherited calls resolve against
		/// AvcNalUnitStorageBox's own Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer decides whether
		/// this peer owns the reference.
		/// </summary>
		protected AvcNalUnitStorageBox (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.basemediaformat']/class[@name='AvcNalUnitStorageBox']/constructor[@name='AvcNalUnitStorageBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AvcNalUnitStorageBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, so the constructor stops
			// rather than create a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() rather than the literal type, so a managed subclass gets a Java object
				// matching that subclass.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the local reference to this peer, which then owns and
				// releases it; the handle must be in place before FinishCreateInstance runs the
				// Java constructor.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getContentSize callback; it stays null until
		/// GetGetContentSizeHandler is first called.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on ContentSize; the runtime calls
		/// it to register the native callback when a subclass overrides the property.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			// Built once and reused; later calls return the cached delegate without creating a new
			// one.
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java calls this when getContentSize runs on an object whose managed type overrides
		/// ContentSize.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller; the lookup returns
			// the managed peer already bound to that object.
			global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading through the virtual property lets a managed override supply the value Java
			// receives.
			return __this.ContentSize;
		}
#pragma warning restore 0169

		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.basemediaformat']/class[@name='AvcNalUnitStorageBox']/method[@name='getContentSize' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					// The name plus "()J" selects the Java method returning a long; the call
					// dispatches virtually on the Java side.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getLengthSizeMinusOne callback, filled on first use.
		/// </summary>
		static Delegate cb_getLengthSizeMinusOne;
#pragma warning disable 0169
		static Delegate GetGetLengthSizeMinusOneHandler ()
		{
			if (cb_getLengthSizeMinusOne == null)
				cb_getLengthSizeMinusOne = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLengthSizeMinusOne);
			return cb_getLengthSizeMinusOne;
		}

		/// <summary>
		/// Java-side entry for getLengthSizeMinusOne; returns the managed property so an override
		/// decides the int given to Java.
		/// </summary>
		static int n_GetLengthSizeMinusOne (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LengthSizeMinusOne;
		}
#pragma warning restore 0169

		public virtual unsafe int LengthSizeMinusOne {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.basemediaformat']/class[@name='AvcNalUnitStorageBox']/method[@name='getLengthSizeMinusOne' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLengthSizeMinusOne", "()I", "GetGetLengthSizeMinusOneHandler")]
			get {
				try {
					// "()I" marks a Java method with no arguments returning an int.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getLengthSizeMinusOne.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getPictureParameterSetsAsStrings callback.
		/// </summary>
		static Delegate cb_getPictureParameterSetsAsStrings;
#pragma warning disable 0169
		static Delegate GetGetPictureParameterSetsAsStringsHandler ()
		{
			if (cb_getPictureParameterSetsAsStrings == null)
				cb_getPictureParameterSetsAsStrings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPictureParameterSetsAsStrings);
			return cb_getPictureParameterSetsAsStrings;
		}

		/// <summary>
		/// Java-side entry for getPictureParameterSetsAsStrings when a managed subclass overrides
		/// the property.
		/// </summary>
		static IntPtr n_GetPictureParameterSetsAsStrings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed list from the override is turned into a Java List local reference, which
			// is what Java expects as the return value.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.PictureParameterSetsAsStrings);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<string?>? PictureParameterSetsAsStrings {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.basemediaformat']/class[@name='AvcNalUnitStorageBox']/method[@name='getPictureParameterSetsAsStrings' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPictureParameterSetsAsStrings", "()Ljava/util/List;", "GetGetPictureParameterSetsAsStringsHandler")]
			get {
				try {
					// The Java method returns a java.util.List, per the signature
					// "()Ljava/util/List;".
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPictureParameterSetsAsStrings.()Ljava/util/List;", this, null);
					// Wraps the returned Java List as a managed IList of strings; TransferLocalRef
					// hands the local reference to the wrapper.
					return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getSequenceParameterSetExtsAsStrings callback.
		/// </summary>
		static Delegate cb_getSequenceParameterSetExtsAsStrings;
#pragma warning disable 0169
		static Delegate GetGetSequenceParameterSetExtsAsStringsHandler ()
		{
			if (cb_getSequenceParameterSetExtsAsStrings == null)
				cb_getSequenceParameterSetExtsAsStrings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSequenceParameterSetExtsAsStrings);
			return cb_getSequenceParameterSetExtsAsStrings;
		}

		/// <summary>
		/// Java-side entry for getSequenceParameterSetExtsAsStrings; converts the managed
		/// override's list back to a Java list handle.
		/// </summary>
		static IntPtr n_GetSequenceParameterSetExtsAsStrings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.SequenceParameterSetExtsAsStrings);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<string?>? SequenceParameterSetExtsAsStrings {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.basemediaformat']/class[@name='AvcNalUnitStorageBox']/method[@name='getSequenceParameterSetExtsAsStrings' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSequenceParameterSetExtsAsStrings", "()Ljava/util/List;", "GetGetSequenceParameterSetExtsAsStringsHandler")]
			get {
				try {
					// Same list-returning call shape as PictureParameterSetsAsStrings, aimed at
					// getSequenceParameterSetExtsAsStrings.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSequenceParameterSetExtsAsStrings.()Ljava/util/List;", this, null);
					return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getSequenceParameterSetsAsStrings callback.
		/// </summary>
		static Delegate cb_getSequenceParameterSetsAsStrings;
#pragma warning disable 0169
		static Delegate GetGetSequenceParameterSetsAsStringsHandler ()
		{
			if (cb_getSequenceParameterSetsAsStrings == null)
				cb_getSequenceParameterSetsAsStrings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSequenceParameterSetsAsStrings);
			return cb_getSequenceParameterSetsAsStrings;
		}

		/// <summary>
		/// Java-side entry for getSequenceParameterSetsAsStrings, returning the managed override's
		/// list as a Java list handle.
		/// </summary>
		static IntPtr n_GetSequenceParameterSetsAsStrings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.SequenceParameterSetsAsStrings);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<string?>? SequenceParameterSetsAsStrings {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.basemediaformat']/class[@name='AvcNalUnitStorageBox']/method[@name='getSequenceParameterSetsAsStrings' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSequenceParameterSetsAsStrings", "()Ljava/util/List;", "GetGetSequenceParameterSetsAsStringsHandler")]
			get {
				try {
					// Calls getSequenceParameterSetsAsStrings on the Java object; the result is
					// wrapped the same way as the other list getters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSequenceParameterSetsAsStrings.()Ljava/util/List;", this, null);
					return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the _parseDetails callback, keyed by its ByteBuffer parameter in the
		/// name.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-side entry for _parseDetails; both the object and the buffer reference belong to
		/// the Java caller.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The buffer is wrapped as a managed ByteBuffer so the override can read it through
			// the Java.Nio API.
			global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.basemediaformat']/class[@name='AvcNalUnitStorageBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			try {
				// One slot on the stack for the single ByteBuffer argument passed to the Java
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (content);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the managed buffer wrapper alive until the Java call has returned, so its
				// handle stays valid for the whole call.
				GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Delegate cache for the getContent callback.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-side entry for getContent, which receives the buffer the box content is written
		/// into.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual method, so a managed override writes into the same Java buffer the
			// caller passed.
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.basemediaformat']/class[@name='AvcNalUnitStorageBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (byteBuffer);
				// "(Ljava/nio/ByteBuffer;)V" selects the getContent overload that takes one
				// ByteBuffer and returns nothing.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Holds the buffer wrapper until the Java method finishes with it.
				GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Delegate cache for the getPPS callback.
		/// </summary>
		static Delegate cb_getPPS;
#pragma warning disable 0169
		static Delegate GetGetPPSHandler ()
		{
			if (cb_getPPS == null)
				cb_getPPS = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPPS);
			return cb_getPPS;
		}

		/// <summary>
		/// Java-side entry for getPPS; returns a string array built from the managed override.
		/// </summary>
		static IntPtr n_GetPPS (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray creates a new Java String[] from the managed array returned by GetPPS.
			return JNIEnv.NewArray (__this.GetPPS ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.basemediaformat']/class[@name='AvcNalUnitStorageBox']/method[@name='getPPS' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPPS", "()[Ljava/lang/String;", "GetGetPPSHandler")]
		public virtual unsafe string?[]? GetPPS ()
		{
			try {
				// "()[Ljava/lang/String;" selects the Java method that returns a String array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPPS.()[Ljava/lang/String;", this, null);
				// GetArray copies the Java String[] into a new managed string array;
				// TransferLocalRef lets the call take over the local reference it was given.
				return (string?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getSPS callback.
		/// </summary>
		static Delegate cb_getSPS;
#pragma warning disable 0169
		static Delegate GetGetSPSHandler ()
		{
			if (cb_getSPS == null)
				cb_getSPS = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSPS);
			return cb_getSPS;
		}

		/// <summary>
		/// Java-side entry for getSPS, built the same way as n_GetPPS.
		/// </summary>
		static IntPtr n_GetSPS (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Basemediaformat.AvcNalUnitStorageBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetSPS ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.basemediaformat']/class[@name='AvcNalUnitStorageBox']/method[@name='getSPS' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getSPS", "()[Ljava/lang/String;", "GetGetSPSHandler")]
		public virtual unsafe string?[]? GetSPS ()
		{
			try {
				// Calls getSPS on the Java object; the result is copied into a managed string
				// array as in GetPPS.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSPS.()[Ljava/lang/String;", this, null);
				return (string?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		/// <summary>
		/// Lookup table tying this managed type to its Java class; every call above goes through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/googlecode/mp4parser/boxes/basemediaformat/AvcNalUnitStorageBox", typeof (AvcNalUnitStorageBox));
	}
}
