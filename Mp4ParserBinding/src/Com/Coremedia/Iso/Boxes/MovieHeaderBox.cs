/*
 * Lets C# code use a Java MovieHeaderBox object. Each property accessor and each protected method
 * packs its arguments into JniArgumentValue slots and calls the Java method named by a
 * name-plus-JNI-signature string through the shared _members table. No value is cached here, so
 * each read reflects the Java object's current state. For calls in the other direction, each
 * member is paired with a lazily built static delegate and an n_ callback. Java reaches these
 * through the Register attribute when a managed subclass overrides the member, and the callback
 * finds the managed wrapper for the Java this pointer and calls the C# member. Object values cross
 * the boundary as JNI handles: null is sent as IntPtr.Zero, and GC.KeepAlive holds each argument's
 * wrapper until its call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/MovieHeaderBox", DoNotGenerateAcw=true)]
	public class MovieHeaderBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Hides the base class's table with one bound to this Java class and this managed type.
		/// Every Invoke* call below looks up its Java method through it, so a lookup such as
		/// "getDuration.()J" is resolved against MovieHeaderBox, not against the base class.
		/// </summary>
		static new readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/MovieHeaderBox", typeof (MovieHeaderBox));
		/// <summary>
		/// class_ref is the JNI handle of this class's Java class object, read from the same peer
		/// table. It is also declared new, so code in this class that names class_ref gets this
		/// class rather than the base's.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembers", Justification="Trimmer is disabled for Mp4ParserBinding app")]
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table lets Java.Interop compare the declaring type with the
		/// instance's runtime type. A plain instance gets a virtual Java call; a managed subclass
		/// gets a non-virtual one, so a subclass override that calls base reaches Java instead of
		/// looping back into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle that this binding level stands for. It comes from
		/// _members, so it always agrees with the method lookups below.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembers", Justification="Trimmer is disabled for Mp4ParserBinding app")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembers", Justification="Trimmer is disabled for Mp4ParserBinding app")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type paired with ThresholdClass, again taken from _members so the two
			// never name different classes.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. transfer says whether the wrapper
		/// takes over the given reference (for example TransferLocalRef) or leaves it with the
		/// caller (DoNotTransfer). The runtime uses this constructor when a Java object of this
		/// class first reaches C# without a wrapper.
		/// </summary>
		protected MovieHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/constructor[@name='MovieHeaderBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MovieHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is non-zero only when the runtime has
			// already tied this instance to a Java object, as when Java itself constructs a
			// managed subclass. Making a second Java object then would leave the wrapper pointing
			// at the wrong one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passes GetType() rather than typeof(MovieHeaderBox), so a managed subclass gets
				// an object of its own Java class. The "()V" string names the Java constructor
				// that takes no arguments.
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// SetHandle sits between the start and finish steps, so this wrapper already holds
				// the reference when the Java constructor runs. TransferLocalRef lets the wrapper
				// take over the local reference from StartCreateInstance instead of leaking it.
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate behind getContentSize callbacks. It stays null until the runtime
		/// first asks for it, and the static field keeps it reachable for as long as Java may call
		/// the native function built from it; if it were collected, a later callback would have
		/// nothing to run.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetContentSize so a managed exception is
			// handed to Java rather than unwinding through native frames. _JniMarshal_PP_J fits
			// its shape: two pointers in, a long out.
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetContentSize));
			return cb_getContentSize;
		}

		/// <summary>
		/// Runs when Java calls getContentSize on an object whose managed class overrides
		/// ContentSize. The long result goes straight back to Java as a jlong with no conversion.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the JNI call frame, and the
			// wrapper must not free a reference it does not own. GetObject returns the existing
			// wrapper for that Java object or builds one.
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so it reaches the subclass override; an override that calls
			// base.ContentSize goes to Java through the getter below.
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the value from the Java object on every access. Signature ()J means no arguments
		/// and a Java long result, so the value arrives as a 64-bit C# long with no narrowing.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					
					long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __ret;
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy pattern as cb_getContentSize, but _JniMarshal_PP_L returns an object handle
		/// instead of a long.
		/// </summary>
		static Delegate cb_getCreationTime;
#pragma warning disable 0169
		static Delegate GetGetCreationTimeHandler ()
		{
			if (cb_getCreationTime == null)
				cb_getCreationTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCreationTime));
			return cb_getCreationTime;
		}

		static IntPtr n_GetCreationTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Date's Java object, which
			// the JNI caller then owns; the managed wrapper keeps its own reference untouched.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CreationTime);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for setCreationTime callbacks; _JniMarshal_PPL_V takes the two usual pointers
		/// plus one object handle and returns nothing.
		/// </summary>
		static Delegate cb_setCreationTime_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetCreationTime_Ljava_util_Date_Handler ()
		{
			if (cb_setCreationTime_Ljava_util_Date_ == null)
				cb_setCreationTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCreationTime_Ljava_util_Date_));
			return cb_setCreationTime_Ljava_util_Date_;
		}

		static void n_SetCreationTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_creationTime)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Date handle belongs to the caller just like the this pointer, so it is also
			// wrapped with DoNotTransfer. A null handle from Java yields a null Date, which is
			// passed on to the setter unchanged.
			var creationTime = global::Java.Lang.Object.GetObject<Java.Util.Date> (native_creationTime, JniHandleOwnership.DoNotTransfer);
			__this.CreationTime = creationTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter returns a wrapper around whatever Date object the Java getter returns, or
		/// null when Java returns null.
		/// </summary>
		public virtual unsafe global::Java.Util.Date CreationTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getCreationTime' and count(parameter)=0]"
			[Register ("getCreationTime", "()Ljava/util/Date;", "GetGetCreationTimeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCreationTime.()Ljava/util/Date;", this, null);
					// The call's result is a local reference; TransferLocalRef hands it to
					// GetObject, which takes it over so it is released rather than leaked.
					// GetObject may reuse an existing wrapper for the same Java object.
					return global::Java.Lang.Object.GetObject<Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setCreationTime' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
			[Register ("setCreationTime", "(Ljava/util/Date;)V", "GetSetCreationTime_Ljava_util_Date_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as IntPtr.Zero, which Java receives as null; otherwise
					// the Date wrapper's handle fills the single argument slot that
					// "(Ljava/util/Date;)V" expects.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCreationTime.(Ljava/util/Date;)V", this, __args);
				} finally {
					// Keeps value reachable until the Java call returns. Without it, the collector
					// could finalize the wrapper right after Handle was read and release the
					// reference while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Lazily built _JniMarshal_PP_I delegate, so the callback returns a 32-bit int.
		/// </summary>
		static Delegate cb_getCurrentTime;
#pragma warning disable 0169
		static Delegate GetGetCurrentTimeHandler ()
		{
			if (cb_getCurrentTime == null)
				cb_getCurrentTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetCurrentTime));
			return cb_getCurrentTime;
		}

		static int n_GetCurrentTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property value to Java as a 32-bit jint; any C# int fits
			// unchanged.
			return __this.CurrentTime;
		}
#pragma warning restore 0169

		static Delegate cb_setCurrentTime_I;
#pragma warning disable 0169
		static Delegate GetSetCurrentTime_IHandler ()
		{
			if (cb_setCurrentTime_I == null)
				cb_setCurrentTime_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetCurrentTime_I));
			return cb_setCurrentTime_I;
		}

		/// <summary>
		/// currentTime arrives as a plain int, so only the this pointer needs to be turned into a
		/// wrapper.
		/// </summary>
		static void n_SetCurrentTime_I (IntPtr jnienv, IntPtr native__this, int currentTime)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CurrentTime = currentTime;
		}
#pragma warning restore 0169

		public virtual unsafe int CurrentTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getCurrentTime' and count(parameter)=0]"
			[Register ("getCurrentTime", "()I", "GetGetCurrentTimeHandler")]
			get {
				try {
					
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getCurrentTime.()I", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setCurrentTime' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setCurrentTime", "(I)V", "GetSetCurrentTime_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Example: CurrentTime = 600 stores 600 as a jint in the one slot and calls
					// "setCurrentTime.(I)V". No KeepAlive follows, because no wrapper's handle is
					// passed.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCurrentTime.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getDuration callbacks; like cb_getContentSize it uses _JniMarshal_PP_J,
		/// because the value is a long.
		/// </summary>
		static Delegate cb_getDuration;
#pragma warning disable 0169
		static Delegate GetGetDurationHandler ()
		{
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetDuration));
			return cb_getDuration;
		}

		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Duration;
		}
#pragma warning restore 0169

		static Delegate cb_setDuration_J;
#pragma warning disable 0169
		static Delegate GetSetDuration_JHandler ()
		{
			if (cb_setDuration_J == null)
				cb_setDuration_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetDuration_J));
			return cb_setDuration_J;
		}

		/// <summary>
		/// duration arrives as a 64-bit jlong and is assigned through the virtual setter, so a
		/// managed override sees the full value.
		/// </summary>
		static void n_SetDuration_J (IntPtr jnienv, IntPtr native__this, long duration)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Duration = duration;
		}
#pragma warning restore 0169

		/// <summary>
		/// J in both signatures means the full 64-bit range of long reaches Java and comes back
		/// without narrowing.
		/// </summary>
		public virtual unsafe long Duration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getDuration' and count(parameter)=0]"
			[Register ("getDuration", "()J", "GetGetDurationHandler")]
			get {
				try {
					
					long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getDuration.()J", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setDuration' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setDuration", "(J)V", "GetSetDuration_JHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Example: Duration = 90000 puts 90000 into the slot as a jlong and calls
					// "setDuration.(J)V". What a later read returns depends only on the Java
					// object.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDuration.(J)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The Matrix getter callback returns an object handle, so it shares the _JniMarshal_PP_L
		/// shape with the Date getters.
		/// </summary>
		static Delegate cb_getMatrix;
#pragma warning disable 0169
		static Delegate GetGetMatrixHandler ()
		{
			if (cb_getMatrix == null)
				cb_getMatrix = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMatrix));
			return cb_getMatrix;
		}

		static IntPtr n_GetMatrix (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the matrix's Java object for the JNI caller to own.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Matrix);
		}
#pragma warning restore 0169

		static Delegate cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_;
#pragma warning disable 0169
		static Delegate GetSetMatrix_Lcom_googlecode_mp4parser_util_Matrix_Handler ()
		{
			if (cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_ == null)
				cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetMatrix_Lcom_googlecode_mp4parser_util_Matrix_));
			return cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_;
		}

		static void n_SetMatrix_Lcom_googlecode_mp4parser_util_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_matrix)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming handle is wrapped as the bound Matrix type with DoNotTransfer, so the
			// caller keeps its reference. A null handle gives a null matrix.
			var matrix = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Util.Matrix> (native_matrix, JniHandleOwnership.DoNotTransfer);
			__this.Matrix = matrix;
		}
#pragma warning restore 0169

		/// <summary>
		/// Matrix is another bound Java type, so values travel as handles; the getter wraps the
		/// reference Java returns, and the setter passes the wrapper's handle.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Util.Matrix Matrix {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getMatrix' and count(parameter)=0]"
			[Register ("getMatrix", "()Lcom/googlecode/mp4parser/util/Matrix;", "GetGetMatrixHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMatrix.()Lcom/googlecode/mp4parser/util/Matrix;", this, null);
					return global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Util.Matrix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setMatrix' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.util.Matrix']]"
			[Register ("setMatrix", "(Lcom/googlecode/mp4parser/util/Matrix;)V", "GetSetMatrix_Lcom_googlecode_mp4parser_util_Matrix_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Here Handle is read directly from the Matrix wrapper, with no cast to
					// Java.Lang.Object as the Date setters use. Null again becomes IntPtr.Zero.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setMatrix.(Lcom/googlecode/mp4parser/util/Matrix;)V", this, __args);
				} finally {
					// Holds the matrix wrapper until setMatrix returns, so its reference stays
					// valid for the whole call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback delegate for getModificationTime; it follows the same object-returning pattern
		/// as the creation-time getter.
		/// </summary>
		static Delegate cb_getModificationTime;
#pragma warning disable 0169
		static Delegate GetGetModificationTimeHandler ()
		{
			if (cb_getModificationTime == null)
				cb_getModificationTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetModificationTime));
			return cb_getModificationTime;
		}

		static IntPtr n_GetModificationTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ModificationTime);
		}
#pragma warning restore 0169

		static Delegate cb_setModificationTime_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetModificationTime_Ljava_util_Date_Handler ()
		{
			if (cb_setModificationTime_Ljava_util_Date_ == null)
				cb_setModificationTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetModificationTime_Ljava_util_Date_));
			return cb_setModificationTime_Ljava_util_Date_;
		}

		static void n_SetModificationTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_modificationTime)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The modification Date is wrapped without taking ownership, and a null handle becomes
			// null before it reaches the setter.
			var modificationTime = global::Java.Lang.Object.GetObject<Java.Util.Date> (native_modificationTime, JniHandleOwnership.DoNotTransfer);
			__this.ModificationTime = modificationTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both accessors cross JNI on each use; the getter takes ownership of the returned local
		/// reference, and the setter maps null to IntPtr.Zero.
		/// </summary>
		public virtual unsafe global::Java.Util.Date ModificationTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getModificationTime' and count(parameter)=0]"
			[Register ("getModificationTime", "()Ljava/util/Date;", "GetGetModificationTimeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getModificationTime.()Ljava/util/Date;", this, null);
					return global::Java.Lang.Object.GetObject<Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setModificationTime' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
			[Register ("setModificationTime", "(Ljava/util/Date;)V", "GetSetModificationTime_Ljava_util_Date_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setModificationTime.(Ljava/util/Date;)V", this, __args);
				} finally {
					// Keeps the Date wrapper alive until setModificationTime has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate for getNextTrackId callbacks; _JniMarshal_PP_J fits its long return.
		/// </summary>
		static Delegate cb_getNextTrackId;
#pragma warning disable 0169
		static Delegate GetGetNextTrackIdHandler ()
		{
			if (cb_getNextTrackId == null)
				cb_getNextTrackId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetNextTrackId));
			return cb_getNextTrackId;
		}

		static long n_GetNextTrackId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NextTrackId;
		}
#pragma warning restore 0169

		static Delegate cb_setNextTrackId_J;
#pragma warning disable 0169
		static Delegate GetSetNextTrackId_JHandler ()
		{
			if (cb_setNextTrackId_J == null)
				cb_setNextTrackId_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetNextTrackId_J));
			return cb_setNextTrackId_J;
		}

		static void n_SetNextTrackId_J (IntPtr jnienv, IntPtr native__this, long nextTrackId)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// nextTrackId comes in as a jlong and goes through the virtual setter, reaching any
			// managed override.
			__this.NextTrackId = nextTrackId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses J signatures, so the whole 64-bit long range passes through both ways.
		/// </summary>
		public virtual unsafe long NextTrackId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getNextTrackId' and count(parameter)=0]"
			[Register ("getNextTrackId", "()J", "GetGetNextTrackIdHandler")]
			get {
				try {
					
					long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getNextTrackId.()J", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setNextTrackId' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setNextTrackId", "(J)V", "GetSetNextTrackId_JHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setNextTrackId.(J)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getPosterTime callbacks, returning a 32-bit int.
		/// </summary>
		static Delegate cb_getPosterTime;
#pragma warning disable 0169
		static Delegate GetGetPosterTimeHandler ()
		{
			if (cb_getPosterTime == null)
				cb_getPosterTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPosterTime));
			return cb_getPosterTime;
		}

		static int n_GetPosterTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PosterTime;
		}
#pragma warning restore 0169

		static Delegate cb_setPosterTime_I;
#pragma warning disable 0169
		static Delegate GetSetPosterTime_IHandler ()
		{
			if (cb_setPosterTime_I == null)
				cb_setPosterTime_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetPosterTime_I));
			return cb_setPosterTime_I;
		}

		static void n_SetPosterTime_I (IntPtr jnienv, IntPtr native__this, int posterTime)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// posterTime arrives as a plain int; only the this handle is wrapped.
			__this.PosterTime = posterTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// A Java int in both directions; a value such as -1 is passed as -1 with no conversion.
		/// </summary>
		public virtual unsafe int PosterTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getPosterTime' and count(parameter)=0]"
			[Register ("getPosterTime", "()I", "GetGetPosterTimeHandler")]
			get {
				try {
					
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getPosterTime.()I", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setPosterTime' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setPosterTime", "(I)V", "GetSetPosterTime_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPosterTime.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getPreviewDuration callbacks, built once on first request.
		/// </summary>
		static Delegate cb_getPreviewDuration;
#pragma warning disable 0169
		static Delegate GetGetPreviewDurationHandler ()
		{
			if (cb_getPreviewDuration == null)
				cb_getPreviewDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPreviewDuration));
			return cb_getPreviewDuration;
		}

		static int n_GetPreviewDuration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreviewDuration;
		}
#pragma warning restore 0169

		static Delegate cb_setPreviewDuration_I;
#pragma warning disable 0169
		static Delegate GetSetPreviewDuration_IHandler ()
		{
			if (cb_setPreviewDuration_I == null)
				cb_setPreviewDuration_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetPreviewDuration_I));
			return cb_setPreviewDuration_I;
		}

		static void n_SetPreviewDuration_I (IntPtr jnienv, IntPtr native__this, int previewDuration)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// previewDuration is assigned through the virtual setter, so a subclass override runs
			// instead of the Java method.
			__this.PreviewDuration = previewDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int property; reads and writes both go to the Java object each time, so two reads can
		/// differ if Java changes the value in between.
		/// </summary>
		public virtual unsafe int PreviewDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getPreviewDuration' and count(parameter)=0]"
			[Register ("getPreviewDuration", "()I", "GetGetPreviewDurationHandler")]
			get {
				try {
					
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getPreviewDuration.()I", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setPreviewDuration' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setPreviewDuration", "(I)V", "GetSetPreviewDuration_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPreviewDuration.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getPreviewTime callbacks, with the same _JniMarshal_PP_I shape as the other
		/// int getters.
		/// </summary>
		static Delegate cb_getPreviewTime;
#pragma warning disable 0169
		static Delegate GetGetPreviewTimeHandler ()
		{
			if (cb_getPreviewTime == null)
				cb_getPreviewTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPreviewTime));
			return cb_getPreviewTime;
		}

		static int n_GetPreviewTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreviewTime;
		}
#pragma warning restore 0169

		static Delegate cb_setPreviewTime_I;
#pragma warning disable 0169
		static Delegate GetSetPreviewTime_IHandler ()
		{
			if (cb_setPreviewTime_I == null)
				cb_setPreviewTime_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetPreviewTime_I));
			return cb_setPreviewTime_I;
		}

		static void n_SetPreviewTime_I (IntPtr jnienv, IntPtr native__this, int previewTime)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// previewTime is forwarded as it arrived, through the virtual setter.
			__this.PreviewTime = previewTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int property whose setter fills one jint slot and calls "setPreviewTime.(I)V".
		/// </summary>
		public virtual unsafe int PreviewTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getPreviewTime' and count(parameter)=0]"
			[Register ("getPreviewTime", "()I", "GetGetPreviewTimeHandler")]
			get {
				try {
					
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getPreviewTime.()I", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setPreviewTime' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setPreviewTime", "(I)V", "GetSetPreviewTime_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPreviewTime.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// _JniMarshal_PP_D returns a double, matching the D in getRate's signature.
		/// </summary>
		static Delegate cb_getRate;
#pragma warning disable 0169
		static Delegate GetGetRateHandler ()
		{
			if (cb_getRate == null)
				cb_getRate = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_D (n_GetRate));
			return cb_getRate;
		}

		static double n_GetRate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Rate;
		}
#pragma warning restore 0169

		static Delegate cb_setRate_D;
#pragma warning disable 0169
		static Delegate GetSetRate_DHandler ()
		{
			if (cb_setRate_D == null)
				cb_setRate_D = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPD_V (n_SetRate_D));
			return cb_setRate_D;
		}

		static void n_SetRate_D (IntPtr jnienv, IntPtr native__this, double rate)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// rate arrives as a 64-bit double and is assigned unchanged.
			__this.Rate = rate;
		}
#pragma warning restore 0169

		/// <summary>
		/// D signatures carry a 64-bit Java double, the same width as C# double, so no precision is
		/// lost either way.
		/// </summary>
		public virtual unsafe double Rate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getRate' and count(parameter)=0]"
			[Register ("getRate", "()D", "GetGetRateHandler")]
			get {
				try {
					
					double __ret = _members.InstanceMethods.InvokeVirtualDoubleMethod ("getRate.()D", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setRate' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setRate", "(D)V", "GetSetRate_DHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Overload resolution picks the double constructor of JniArgumentValue, so 1.5
					// is sent as the double 1.5 rather than as integer bits.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setRate.(D)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getSelectionDuration callbacks, returning a 32-bit int.
		/// </summary>
		static Delegate cb_getSelectionDuration;
#pragma warning disable 0169
		static Delegate GetGetSelectionDurationHandler ()
		{
			if (cb_getSelectionDuration == null)
				cb_getSelectionDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetSelectionDuration));
			return cb_getSelectionDuration;
		}

		static int n_GetSelectionDuration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SelectionDuration;
		}
#pragma warning restore 0169

		static Delegate cb_setSelectionDuration_I;
#pragma warning disable 0169
		static Delegate GetSetSelectionDuration_IHandler ()
		{
			if (cb_setSelectionDuration_I == null)
				cb_setSelectionDuration_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetSelectionDuration_I));
			return cb_setSelectionDuration_I;
		}

		static void n_SetSelectionDuration_I (IntPtr jnienv, IntPtr native__this, int selectionDuration)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// selectionDuration is passed to the virtual setter as received.
			__this.SelectionDuration = selectionDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int property; the setter sends one jint through "setSelectionDuration.(I)V".
		/// </summary>
		public virtual unsafe int SelectionDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getSelectionDuration' and count(parameter)=0]"
			[Register ("getSelectionDuration", "()I", "GetGetSelectionDurationHandler")]
			get {
				try {
					
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getSelectionDuration.()I", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setSelectionDuration' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSelectionDuration", "(I)V", "GetSetSelectionDuration_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSelectionDuration.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getSelectionTime callbacks, built on first request and then reused.
		/// </summary>
		static Delegate cb_getSelectionTime;
#pragma warning disable 0169
		static Delegate GetGetSelectionTimeHandler ()
		{
			if (cb_getSelectionTime == null)
				cb_getSelectionTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetSelectionTime));
			return cb_getSelectionTime;
		}

		static int n_GetSelectionTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SelectionTime;
		}
#pragma warning restore 0169

		static Delegate cb_setSelectionTime_I;
#pragma warning disable 0169
		static Delegate GetSetSelectionTime_IHandler ()
		{
			if (cb_setSelectionTime_I == null)
				cb_setSelectionTime_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetSelectionTime_I));
			return cb_setSelectionTime_I;
		}

		static void n_SetSelectionTime_I (IntPtr jnienv, IntPtr native__this, int selectionTime)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// selectionTime is forwarded through the virtual setter without change.
			__this.SelectionTime = selectionTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int property whose reads always ask the Java object.
		/// </summary>
		public virtual unsafe int SelectionTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getSelectionTime' and count(parameter)=0]"
			[Register ("getSelectionTime", "()I", "GetGetSelectionTimeHandler")]
			get {
				try {
					
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getSelectionTime.()I", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setSelectionTime' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSelectionTime", "(I)V", "GetSetSelectionTime_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSelectionTime.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getTimescale callbacks; the value is a long, so it uses _JniMarshal_PP_J.
		/// </summary>
		static Delegate cb_getTimescale;
#pragma warning disable 0169
		static Delegate GetGetTimescaleHandler ()
		{
			if (cb_getTimescale == null)
				cb_getTimescale = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetTimescale));
			return cb_getTimescale;
		}

		static long n_GetTimescale (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Timescale;
		}
#pragma warning restore 0169

		static Delegate cb_setTimescale_J;
#pragma warning disable 0169
		static Delegate GetSetTimescale_JHandler ()
		{
			if (cb_setTimescale_J == null)
				cb_setTimescale_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetTimescale_J));
			return cb_setTimescale_J;
		}

		static void n_SetTimescale_J (IntPtr jnienv, IntPtr native__this, long timescale)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// timescale comes in as a jlong and goes through the virtual setter.
			__this.Timescale = timescale;
		}
#pragma warning restore 0169

		/// <summary>
		/// J signatures carry the full 64-bit long both ways.
		/// </summary>
		public virtual unsafe long Timescale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getTimescale' and count(parameter)=0]"
			[Register ("getTimescale", "()J", "GetGetTimescaleHandler")]
			get {
				try {
					
					long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getTimescale.()J", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setTimescale' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setTimescale", "(J)V", "GetSetTimescale_JHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTimescale.(J)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// _JniMarshal_PP_F returns a 32-bit float, matching getVolume's F signature.
		/// </summary>
		static Delegate cb_getVolume;
#pragma warning disable 0169
		static Delegate GetGetVolumeHandler ()
		{
			if (cb_getVolume == null)
				cb_getVolume = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_F (n_GetVolume));
			return cb_getVolume;
		}

		static float n_GetVolume (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Volume;
		}
#pragma warning restore 0169

		static Delegate cb_setVolume_F;
#pragma warning disable 0169
		static Delegate GetSetVolume_FHandler ()
		{
			if (cb_setVolume_F == null)
				cb_setVolume_F = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPF_V (n_SetVolume_F));
			return cb_setVolume_F;
		}

		static void n_SetVolume_F (IntPtr jnienv, IntPtr native__this, float volume)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// volume arrives as a float and is assigned unchanged.
			__this.Volume = volume;
		}
#pragma warning restore 0169

		/// <summary>
		/// F signatures carry a 32-bit Java float, the same width as C# float.
		/// </summary>
		public virtual unsafe float Volume {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getVolume' and count(parameter)=0]"
			[Register ("getVolume", "()F", "GetGetVolumeHandler")]
			get {
				try {
					
					float __ret = _members.InstanceMethods.InvokeVirtualSingleMethod ("getVolume.()F", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='setVolume' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setVolume", "(F)V", "GetSetVolume_FHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The float overload of JniArgumentValue is chosen, so a value such as 0.5f is
					// sent exactly, without widening to double.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setVolume.(F)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for _parseDetails callbacks: two pointers plus one ByteBuffer handle in,
		/// nothing out.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n__parseDetails_Ljava_nio_ByteBuffer_));
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The buffer handle is owned by the caller, so it is wrapped with DoNotTransfer.
			// Java.Nio.ByteBuffer is the bound wrapper for java.nio.ByteBuffer.
			var content = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed subclass's _parseDetails override receives the buffer.
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			// Passes the buffer wrapper's handle to Java's _parseDetails. Both sides refer to one
			// ByteBuffer object, so any change Java makes to its contents or position shows
			// through content afterwards. A null content is sent as IntPtr.Zero.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Holds the buffer wrapper until the Java call returns, so its handle stays valid
				// throughout.
				global::System.GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Delegate for getContent callbacks; it has the same one-handle, void shape as
		/// _parseDetails.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_GetContent_Ljava_nio_ByteBuffer_));
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.MovieHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var byteBuffer = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual GetContent, so a subclass override gets the wrapped buffer.
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MovieHeaderBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			// Sends the buffer's handle to Java's getContent. Because one Java ByteBuffer is
			// shared, whatever Java does to it is visible through byteBuffer once the call
			// returns; null becomes IntPtr.Zero.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps byteBuffer reachable until getContent returns, so its reference is not
				// released mid-call.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}
	}
}
