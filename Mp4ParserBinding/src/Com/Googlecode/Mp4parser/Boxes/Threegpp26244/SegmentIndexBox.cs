/*
 * Exposes a Java MP4 box class and its nested entry class to C# through JNI, with each Java field
 * reached by name and signature. Reads and writes start in a managed property, which calls the
 * matching Java method through the static _members table. In the other direction, each Register
 * attribute names a handler getter, and that getter hands Java a cached delegate to a static n_
 * method. The n_ method finds the managed peer and calls the same property, so a managed override
 * sees calls that start on the Java side. SegmentIndexBox carries scalar header values plus a list
 * of Entry objects, and Entry carries per-entry fields.
 */
using System;
using Android.Runtime;
using Com.Googlecode.Mp4parser.Boxes.Threegpp26244;
using Java.Interop;
using Java.IO;
using Java.Lang;
using Java.Nio;

namespace Com.Googlecode.Mp4parser.Boxes.Threegpp26244
{

	/// <summary>
	/// Binds this type to the named Java class. DoNotGenerateAcw tells the Android build not to
	/// emit a Java class for this type, because the named Java class already exists and is used as
	/// is.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/threegpp26244/SegmentIndexBox", DoNotGenerateAcw=true)]
	public class SegmentIndexBox : AbstractFullBox {
		/// <summary>
		/// Gives the JNI class handle that _members resolved for the Java class. Code that needs
		/// the raw class reference for this binding reads it here.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this type's own member table. Without the override, calls would
		/// resolve methods against the base box class's table instead.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares this class handle with the object's actual type to pick how a Java
		/// method is dispatched for this exact type versus a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, used in the same type comparison.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists rather than creating one. The transfer value
		/// says whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected SegmentIndexBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps to the Java no-argument constructor, signature "()V".
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SegmentIndexBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already set means a Java object is bound to this instance before
			// this body runs, so creating a second one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance is given GetType() rather than a fixed type, so a managed
				// subclass gets a Java object of its own matching class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef lets the wrapper take over the local reference from
				// StartCreateInstance, so this instance now owns the Java object's lifetime.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction after the handle is set. Setting the handle first means
				// Java callbacks raised by the constructor can already find this managed instance.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for getContentSize once it is built. It stays null until
		/// GetGetContentSizeHandler first runs, and every later call reuses it.
		/// </summary>
		static Delegate? cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ContentSize. It builds the delegate on first use and
		/// returns the same one afterwards, so Java always gets one stable callback for this
		/// method.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize is null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point when Java calls getContentSize on an object whose managed type overrides
		/// ContentSize. DoNotTransfer is used because the JNI caller still owns native__this.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// GetObject returns the managed peer for the Java reference. The trailing ! only
			// silences the compiler's null check and does not change the value at run time.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java getContentSize result as a long, signature "()J". Being protected, it is
		/// reached only from subclasses or from Java through the handler.
		/// </summary>
		protected override unsafe long ContentSize {
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					// The string joins the Java method name and its JNI signature. Both must match
					// the Java class exactly, and a mismatch shows up only when this line runs.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback for getEarliestPresentationTime, filled on first request in the same way
		/// as cb_getContentSize.
		/// </summary>
		static Delegate? cb_getEarliestPresentationTime;
#pragma warning disable 0169
		static Delegate GetGetEarliestPresentationTimeHandler ()
		{
			if (cb_getEarliestPresentationTime is null)
				cb_getEarliestPresentationTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetEarliestPresentationTime);
			return cb_getEarliestPresentationTime;
		}

		/// <summary>
		/// Routes a Java call of getEarliestPresentationTime to the managed property, so an
		/// override in a subclass is used.
		/// </summary>
		static long n_GetEarliestPresentationTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.EarliestPresentationTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for setEarliestPresentationTime. The _J suffix follows the single long
		/// parameter in the signature "(J)V".
		/// </summary>
		static Delegate? cb_setEarliestPresentationTime_J;
		static Delegate GetSetEarliestPresentationTime_JHandler ()
		{
			if (cb_setEarliestPresentationTime_J is null)
				cb_setEarliestPresentationTime_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetEarliestPresentationTime_J);
			return cb_setEarliestPresentationTime_J;
		}

		/// <summary>
		/// The Java caller passes the new value as a plain long, and it is stored through the
		/// managed setter so overrides see it.
		/// </summary>
		static void n_SetEarliestPresentationTime_J (IntPtr jnienv, IntPtr native__this, long earliestPresentationTime)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EarliestPresentationTime = earliestPresentationTime;
		}

		/// <summary>
		/// Get and set are separate Java calls. The value lives in the Java object, so a read after
		/// a write returns whatever the Java setter stored.
		/// </summary>
		public virtual unsafe long EarliestPresentationTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='getEarliestPresentationTime' and count(parameter)=0]"
			[Register ("getEarliestPresentationTime", "()J", "GetGetEarliestPresentationTimeHandler")]
			get {
				try {
					// The 64-bit result comes back by value, so no JNI reference needs to be
					// released here.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getEarliestPresentationTime.()J", this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='setEarliestPresentationTime' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setEarliestPresentationTime", "(J)V", "GetSetEarliestPresentationTime_JHandler")]
			set {
				// Kept in a local constant so the lookup key is written once.
				const string __id = "setEarliestPresentationTime.(J)V";
				try {
					// One argument slot is enough for the single long. The stack allocation is
					// freed when the setter returns, so it must not be kept past the call.
					var __args = stackalloc JniArgumentValue [1];
					// Passes the long directly. For example, setting 1000 places the 64-bit value
					// 1000 in slot 0 with no boxing or JNI reference.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback for getEntries. Its delegate type returns a reference, matching a Java
		/// List result.
		/// </summary>
		static Delegate? cb_getEntries;
#pragma warning disable 0169
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries is null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEntries);
			return cb_getEntries;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides Entries. The return value is a JNI
		/// reference that the Java side receives.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed list into a local reference for the Java caller.
			// If the property yields null, the handle passed back stands for Java null.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry>.ToLocalJniHandle (__this.Entries);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for setEntries, whose one parameter is a java.util.List.
		/// </summary>
		static Delegate? cb_setEntries_Ljava_util_List_;
		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ is null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEntries_Ljava_util_List_);
			return cb_setEntries_Ljava_util_List_;
		}

		/// <summary>
		/// Receives the Java list as a raw reference that belongs to the calling JNI frame.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the local reference with the JNI frame, which releases it when
			// the call returns. The wrapper therefore does not free it.
			var entries = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry>.FromJniHandle (native_entries, JniHandleOwnership.DoNotTransfer)!;
			__this.Entries = entries;
		}

		/// <summary>
		/// Exposes the Java list of entries as an IList of Entry. Items are typed as Entry by this
		/// wrapper, so the Java list is expected to hold Entry objects.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> Entries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='getEntries' and count(parameter)=0]"
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				try {
					// The call returns a local reference to whatever list object Java's getEntries
					// gives back.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEntries.()Ljava/util/List;", this, null);
					// TransferLocalRef hands that local reference to the JavaList wrapper, which
					// then owns it. The ! does not turn a null result into a list, so a Java null
					// still reaches the caller as null.
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='setEntries' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				// Lookup key for the Java setter. It is kept separate from the getter's key
				// because each has its own signature.
				const string __id = "setEntries.(Ljava/util/List;)V";
				// The list is converted to a local reference before the try block, so the finally
				// clause always has a handle to release.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry>.ToLocalJniHandle (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Local reference slots are limited per JNI frame. Deleting the handle after
					// each call stops repeated sets from using them up.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call has returned, so its
					// Java peer cannot be collected while Java is still reading it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached callback for getFirstOffset, set up the same way as the other long getters.
		/// </summary>
		static Delegate? cb_getFirstOffset;
#pragma warning disable 0169
		static Delegate GetGetFirstOffsetHandler ()
		{
			if (cb_getFirstOffset is null)
				cb_getFirstOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetFirstOffset);
			return cb_getFirstOffset;
		}

		/// <summary>
		/// Forwards a Java call of getFirstOffset to the managed property, which may be overridden.
		/// </summary>
		static long n_GetFirstOffset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FirstOffset;
		}
#pragma warning restore 0169

		static Delegate? cb_setFirstOffset_J;
		static Delegate GetSetFirstOffset_JHandler ()
		{
			if (cb_setFirstOffset_J is null)
				cb_setFirstOffset_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetFirstOffset_J);
			return cb_setFirstOffset_J;
		}

		/// <summary>
		/// Forwards a Java call of setFirstOffset, passing the raw long into the managed setter.
		/// </summary>
		static void n_SetFirstOffset_J (IntPtr jnienv, IntPtr native__this, long firstOffset)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FirstOffset = firstOffset;
		}

		/// <summary>
		/// A 64-bit value held by the Java object. Each get and each set is one JNI call, so
		/// reading it inside a loop costs one call per read.
		/// </summary>
		public virtual unsafe long FirstOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='getFirstOffset' and count(parameter)=0]"
			[Register ("getFirstOffset", "()J", "GetGetFirstOffsetHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getFirstOffset.()J", this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='setFirstOffset' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setFirstOffset", "(J)V", "GetSetFirstOffset_JHandler")]
			set {
				// Setter key. It must match the Java method name and the "(J)V" signature exactly.
				const string __id = "setFirstOffset.(J)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback for getReferenceId.
		/// </summary>
		static Delegate? cb_getReferenceId;
#pragma warning disable 0169
		static Delegate GetGetReferenceIdHandler ()
		{
			if (cb_getReferenceId is null)
				cb_getReferenceId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetReferenceId);
			return cb_getReferenceId;
		}

		/// <summary>
		/// Forwards a Java read of the reference id to the managed property.
		/// </summary>
		static long n_GetReferenceId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReferenceId;
		}
#pragma warning restore 0169

		static Delegate? cb_setReferenceId_J;
		static Delegate GetSetReferenceId_JHandler ()
		{
			if (cb_setReferenceId_J is null)
				cb_setReferenceId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetReferenceId_J);
			return cb_setReferenceId_J;
		}

		/// <summary>
		/// Forwards a Java write of the reference id to the managed setter.
		/// </summary>
		static void n_SetReferenceId_J (IntPtr jnienv, IntPtr native__this, long referenceId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReferenceId = referenceId;
		}

		/// <summary>
		/// A long held by the Java object and read or written through JNI on each access.
		/// </summary>
		public virtual unsafe long ReferenceId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='getReferenceId' and count(parameter)=0]"
			[Register ("getReferenceId", "()J", "GetGetReferenceIdHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getReferenceId.()J", this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='setReferenceId' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setReferenceId", "(J)V", "GetSetReferenceId_JHandler")]
			set {
				// Setter key with a long parameter, signature "(J)V".
				const string __id = "setReferenceId.(J)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback for getReserved. Its delegate type returns a 32-bit int.
		/// </summary>
		static Delegate? cb_getReserved;
#pragma warning disable 0169
		static Delegate GetGetReservedHandler ()
		{
			if (cb_getReserved is null)
				cb_getReserved = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReserved);
			return cb_getReserved;
		}

		/// <summary>
		/// Forwards a Java read of getReserved to the managed property.
		/// </summary>
		static int n_GetReserved (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Reserved;
		}
#pragma warning restore 0169

		static Delegate? cb_setReserved_I;
		static Delegate GetSetReserved_IHandler ()
		{
			if (cb_setReserved_I is null)
				cb_setReserved_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReserved_I);
			return cb_setReserved_I;
		}

		/// <summary>
		/// Forwards a Java write of setReserved to the managed setter.
		/// </summary>
		static void n_SetReserved_I (IntPtr jnienv, IntPtr native__this, int reserved)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Reserved = reserved;
		}

		/// <summary>
		/// Unlike the neighbouring long values this one is an int, signature "()I", so its range is
		/// that of a signed 32-bit integer.
		/// </summary>
		public virtual unsafe int Reserved {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='getReserved' and count(parameter)=0]"
			[Register ("getReserved", "()I", "GetGetReservedHandler")]
			get {
				try {
					// Uses the Int32 form of the virtual call to match the "I" return type.
					// Calling the Int64 form with this signature would not match the Java method.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getReserved.()I", this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='setReserved' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setReserved", "(I)V", "GetSetReserved_IHandler")]
			set {
				// Setter key with an int parameter, signature "(I)V".
				const string __id = "setReserved.(I)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback for getTimeScale.
		/// </summary>
		static Delegate? cb_getTimeScale;
#pragma warning disable 0169
		static Delegate GetGetTimeScaleHandler ()
		{
			if (cb_getTimeScale is null)
				cb_getTimeScale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimeScale);
			return cb_getTimeScale;
		}

		/// <summary>
		/// Forwards a Java read of getTimeScale to the managed property.
		/// </summary>
		static long n_GetTimeScale (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TimeScale;
		}
#pragma warning restore 0169

		static Delegate? cb_setTimeScale_J;
		static Delegate GetSetTimeScale_JHandler ()
		{
			if (cb_setTimeScale_J is null)
				cb_setTimeScale_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTimeScale_J);
			return cb_setTimeScale_J;
		}

		/// <summary>
		/// Forwards a Java write of setTimeScale to the managed setter.
		/// </summary>
		static void n_SetTimeScale_J (IntPtr jnienv, IntPtr native__this, long timeScale)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TimeScale = timeScale;
		}

		/// <summary>
		/// A long held by the Java object, with one JNI call per get or set.
		/// </summary>
		public virtual unsafe long TimeScale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='getTimeScale' and count(parameter)=0]"
			[Register ("getTimeScale", "()J", "GetGetTimeScaleHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getTimeScale.()J", this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='setTimeScale' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setTimeScale", "(J)V", "GetSetTimeScale_JHandler")]
			set {
				// Setter key with a long parameter, signature "(J)V".
				const string __id = "setTimeScale.(J)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback for _parseDetails, whose one parameter is a java.nio.ByteBuffer.
		/// </summary>
		static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ is null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides _parseDetails, so the override
		/// receives the buffer Java passed in.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This GetObject overload takes no jnienv. DoNotTransfer keeps the buffer reference
			// owned by the JNI frame.
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the base box hook and forwards to Java _parseDetails with the buffer,
		/// signature "(Ljava/nio/ByteBuffer;)V".
		/// </summary>
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as IntPtr.Zero, which Java receives as null. Otherwise the
				// buffer's existing handle is passed, and no new reference is created or freed.
				__args [0] = new JniArgumentValue ((object?) content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed buffer alive until the call returns, so its handle stays valid
				// while Java uses it.
				global::System.GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Cached callback for getContent, which also takes a ByteBuffer and returns nothing.
		/// </summary>
		static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ is null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Forwards a Java getContent call to the managed override with the buffer wrapped as a
		/// managed peer.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Despite the name, it returns nothing. It passes the buffer to Java getContent, so any
		/// output can only come through the buffer the caller supplies.
		/// </summary>
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Same null rule as _parseDetails: null becomes IntPtr.Zero, and any other value
				// passes its own handle.
				__args [0] = new JniArgumentValue ((object?) byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the buffer reachable through the Java call, as in _parseDetails.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Member table for this class, built from the Java class name and this managed type. Every
		/// string key above is resolved against it. As a static field it is set up on first use of
		/// the type, before any of those calls run.
		/// </summary>
		private static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/googlecode/mp4parser/boxes/threegpp26244/SegmentIndexBox", typeof (SegmentIndexBox));

		/// <summary>
		/// Binds the nested Java class, written with a $ as the JVM names nested classes. No Java
		/// class is emitted for it, for the same reason as the outer type.
		/// </summary>
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/threegpp26244/SegmentIndexBox$Entry", DoNotGenerateAcw=true)]
		public class Entry : global::Java.Lang.Object {
			/// <summary>
			/// JNI class handle for the nested class, taken from Entry's own _members and not the
			/// outer one.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns Entry's own member table, so method lookups resolve against the nested Java
			/// class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class handle that the runtime compares with the object's actual type when choosing
			/// how to dispatch Entry's methods.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type paired with ThresholdClass for that comparison.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Entry. The transfer value decides who releases the reference.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a Java Entry with the no-argument constructor. The Java class's own defaults
			/// decide the starting field values.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Entry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java object is already bound to this instance, so no second
				// one is made.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Builds the Java object for the runtime type, so a managed subclass gets its
					// own matching Java class.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Maps to the six-argument Java constructor. The signature "(IIJZII)V" means int, int,
			/// long, boolean, int, int, in that order.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(IIJZII)V", "")]
			public unsafe Entry (int referenceType, int referencedSize, long subsegmentDuration, bool startsWithSap, int sapType, int sapDeltaTime) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Six slots, one per constructor parameter. Their order must follow the
					// signature, because JNI matches arguments by position and not by name.
					JniArgumentValue* __args = stackalloc JniArgumentValue [6];
					// referenceType is passed as a Java int here, while the ReferenceType property
					// reads and writes a byte.
					__args [0] = new JniArgumentValue (referenceType);
					__args [1] = new JniArgumentValue (referencedSize);
					// Slot 2 must hold the long, to match the J in position three of the
					// signature.
					__args [2] = new JniArgumentValue (subsegmentDuration);
					// startsWithSap goes in as a Java boolean (Z), while the StartsWithSap
					// property reads and writes a byte. For example, true here is a boolean slot,
					// not the byte value 1.
					__args [3] = new JniArgumentValue (startsWithSap);
					__args [4] = new JniArgumentValue (sapType);
					__args [5] = new JniArgumentValue (sapDeltaTime);
					// For example, Entry(0, 4096, 90000, true, 1, 0) fills the slots in that order
					// and passes the block to StartCreateInstance together with the signature.
					var __r = _members.InstanceMethods.StartCreateInstance ("(IIJZII)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Passes the same argument block a second time, because the constructor's
					// arguments must be available to whichever step actually runs the Java
					// constructor.
					_members.InstanceMethods.FinishCreateInstance ("(IIJZII)V", this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Cached callback for getReferenceType. Its delegate type returns a byte (B).
			/// </summary>
			static Delegate? cb_getReferenceType;
#pragma warning disable 0169
			static Delegate GetGetReferenceTypeHandler ()
			{
				if (cb_getReferenceType is null)
					cb_getReferenceType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetReferenceType);
				return cb_getReferenceType;
			}

			/// <summary>
			/// Forwards a Java read of the reference type to the managed property as a signed byte.
			/// </summary>
			static sbyte n_GetReferenceType (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ReferenceType;
			}
#pragma warning restore 0169

			static Delegate? cb_setReferenceType_B;
			static Delegate GetSetReferenceType_BHandler ()
			{
				if (cb_setReferenceType_B is null)
					cb_setReferenceType_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetReferenceType_B);
				return cb_setReferenceType_B;
			}

			/// <summary>
			/// Forwards a Java write of the reference type to the managed setter.
			/// </summary>
			static void n_SetReferenceType_B (IntPtr jnienv, IntPtr native__this, sbyte referenceType)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ReferenceType = referenceType;
			}

			/// <summary>
			/// Java bytes are signed, so the range is -128 to 127. A stored byte of 0xFF reads as
			/// -1, and a caller that wants 255 must compute value &amp; 0xFF.
			/// </summary>
			public virtual unsafe sbyte ReferenceType {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox.Entry']/method[@name='getReferenceType' and count(parameter)=0]"
				[Register ("getReferenceType", "()B", "GetGetReferenceTypeHandler")]
				get {
					try {
						// Uses the SByte form of the call to match the "()B" return type.
						var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getReferenceType.()B", this, null);
						return __rm;
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox.Entry']/method[@name='setReferenceType' and count(parameter)=1 and parameter[1][@type='byte']]"
				[Register ("setReferenceType", "(B)V", "GetSetReferenceType_BHandler")]
				set {
					// Setter key with a byte parameter, signature "(B)V".
					const string __id = "setReferenceType.(B)V";
					try {
						var __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached callback for getReferencedSize, returning a 32-bit int.
			/// </summary>
			static Delegate? cb_getReferencedSize;
#pragma warning disable 0169
			static Delegate GetGetReferencedSizeHandler ()
			{
				if (cb_getReferencedSize is null)
					cb_getReferencedSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReferencedSize);
				return cb_getReferencedSize;
			}

			/// <summary>
			/// Forwards a Java read of getReferencedSize to the managed property.
			/// </summary>
			static int n_GetReferencedSize (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ReferencedSize;
			}
#pragma warning restore 0169

			static Delegate? cb_setReferencedSize_I;
			static Delegate GetSetReferencedSize_IHandler ()
			{
				if (cb_setReferencedSize_I is null)
					cb_setReferencedSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReferencedSize_I);
				return cb_setReferencedSize_I;
			}

			/// <summary>
			/// Forwards a Java write of setReferencedSize to the managed setter.
			/// </summary>
			static void n_SetReferencedSize_I (IntPtr jnienv, IntPtr native__this, int referencedSize)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ReferencedSize = referencedSize;
			}

			/// <summary>
			/// Stored as a Java int, so the value is limited to the signed 32-bit range. The
			/// constructor passes it in slot 1 in the same form.
			/// </summary>
			public virtual unsafe int ReferencedSize {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox.Entry']/method[@name='getReferencedSize' and count(parameter)=0]"
				[Register ("getReferencedSize", "()I", "GetGetReferencedSizeHandler")]
				get {
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getReferencedSize.()I", this, null);
						return __rm;
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox.Entry']/method[@name='setReferencedSize' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setReferencedSize", "(I)V", "GetSetReferencedSize_IHandler")]
				set {
					// Setter key with an int parameter, signature "(I)V".
					const string __id = "setReferencedSize.(I)V";
					try {
						var __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached callback for getSapDeltaTime.
			/// </summary>
			static Delegate? cb_getSapDeltaTime;
#pragma warning disable 0169
			static Delegate GetGetSapDeltaTimeHandler ()
			{
				if (cb_getSapDeltaTime is null)
					cb_getSapDeltaTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSapDeltaTime);
				return cb_getSapDeltaTime;
			}

			/// <summary>
			/// Forwards a Java read of getSapDeltaTime to the managed property.
			/// </summary>
			static int n_GetSapDeltaTime (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SapDeltaTime;
			}
#pragma warning restore 0169

			static Delegate? cb_setSapDeltaTime_I;
			static Delegate GetSetSapDeltaTime_IHandler ()
			{
				if (cb_setSapDeltaTime_I is null)
					cb_setSapDeltaTime_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSapDeltaTime_I);
				return cb_setSapDeltaTime_I;
			}

			/// <summary>
			/// Forwards a Java write of setSapDeltaTime to the managed setter.
			/// </summary>
			static void n_SetSapDeltaTime_I (IntPtr jnienv, IntPtr native__this, int sapDeltaTime)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SapDeltaTime = sapDeltaTime;
			}

			/// <summary>
			/// An int on both the property and the constructor, which passes it in the last slot,
			/// so the two agree on type.
			/// </summary>
			public virtual unsafe int SapDeltaTime {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox.Entry']/method[@name='getSapDeltaTime' and count(parameter)=0]"
				[Register ("getSapDeltaTime", "()I", "GetGetSapDeltaTimeHandler")]
				get {
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getSapDeltaTime.()I", this, null);
						return __rm;
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox.Entry']/method[@name='setSapDeltaTime' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setSapDeltaTime", "(I)V", "GetSetSapDeltaTime_IHandler")]
				set {
					// Setter key with an int parameter, signature "(I)V".
					const string __id = "setSapDeltaTime.(I)V";
					try {
						var __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached callback for getSapType. Its delegate type returns a byte.
			/// </summary>
			static Delegate? cb_getSapType;
#pragma warning disable 0169
			static Delegate GetGetSapTypeHandler ()
			{
				if (cb_getSapType is null)
					cb_getSapType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetSapType);
				return cb_getSapType;
			}

			/// <summary>
			/// Forwards a Java read of getSapType to the managed property as a signed byte.
			/// </summary>
			static sbyte n_GetSapType (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SapType;
			}
#pragma warning restore 0169

			static Delegate? cb_setSapType_B;
			static Delegate GetSetSapType_BHandler ()
			{
				if (cb_setSapType_B is null)
					cb_setSapType_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetSapType_B);
				return cb_setSapType_B;
			}

			/// <summary>
			/// Forwards a Java write of setSapType to the managed setter.
			/// </summary>
			static void n_SetSapType_B (IntPtr jnienv, IntPtr native__this, sbyte sapType)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SapType = sapType;
			}

			/// <summary>
			/// A byte on the property but an int in the constructor's fifth slot. Values set
			/// through the property are therefore limited to -128 to 127.
			/// </summary>
			public virtual unsafe sbyte SapType {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox.Entry']/method[@name='getSapType' and count(parameter)=0]"
				[Register ("getSapType", "()B", "GetGetSapTypeHandler")]
				get {
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getSapType.()B", this, null);
						return __rm;
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox.Entry']/method[@name='setSapType' and count(parameter)=1 and parameter[1][@type='byte']]"
				[Register ("setSapType", "(B)V", "GetSetSapType_BHandler")]
				set {
					// Setter key with a byte parameter, signature "(B)V".
					const string __id = "setSapType.(B)V";
					try {
						var __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached callback for getStartsWithSap, which returns a byte and not a boolean.
			/// </summary>
			static Delegate? cb_getStartsWithSap;
#pragma warning disable 0169
			static Delegate GetGetStartsWithSapHandler ()
			{
				if (cb_getStartsWithSap is null)
					cb_getStartsWithSap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetStartsWithSap);
				return cb_getStartsWithSap;
			}

			/// <summary>
			/// Forwards a Java read of getStartsWithSap to the managed property as a signed byte.
			/// </summary>
			static sbyte n_GetStartsWithSap (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.StartsWithSap;
			}
#pragma warning restore 0169

			static Delegate? cb_setStartsWithSap_B;
			static Delegate GetSetStartsWithSap_BHandler ()
			{
				if (cb_setStartsWithSap_B is null)
					cb_setStartsWithSap_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetStartsWithSap_B);
				return cb_setStartsWithSap_B;
			}

			/// <summary>
			/// Forwards a Java write of setStartsWithSap to the managed setter as a signed byte.
			/// </summary>
			static void n_SetStartsWithSap_B (IntPtr jnienv, IntPtr native__this, sbyte startsWithSap)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.StartsWithSap = startsWithSap;
			}

			/// <summary>
			/// Typed as sbyte because the Java getter and setter use a byte. Code that treats it as
			/// a flag must compare it against a number, since there is no bool conversion here.
			/// </summary>
			public virtual unsafe sbyte StartsWithSap {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox.Entry']/method[@name='getStartsWithSap' and count(parameter)=0]"
				[Register ("getStartsWithSap", "()B", "GetGetStartsWithSapHandler")]
				get {
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getStartsWithSap.()B", this, null);
						return __rm;
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox.Entry']/method[@name='setStartsWithSap' and count(parameter)=1 and parameter[1][@type='byte']]"
				[Register ("setStartsWithSap", "(B)V", "GetSetStartsWithSap_BHandler")]
				set {
					const string __id = "setStartsWithSap.(B)V";
					try {
						var __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached callback for getSubsegmentDuration, returning a long.
			/// </summary>
			static Delegate? cb_getSubsegmentDuration;
#pragma warning disable 0169
			static Delegate GetGetSubsegmentDurationHandler ()
			{
				if (cb_getSubsegmentDuration is null)
					cb_getSubsegmentDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSubsegmentDuration);
				return cb_getSubsegmentDuration;
			}

			/// <summary>
			/// Forwards a Java read of getSubsegmentDuration to the managed property.
			/// </summary>
			static long n_GetSubsegmentDuration (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SubsegmentDuration;
			}
#pragma warning restore 0169

			static Delegate? cb_setSubsegmentDuration_J;
			static Delegate GetSetSubsegmentDuration_JHandler ()
			{
				if (cb_setSubsegmentDuration_J is null)
					cb_setSubsegmentDuration_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSubsegmentDuration_J);
				return cb_setSubsegmentDuration_J;
			}

			/// <summary>
			/// Forwards a Java write of setSubsegmentDuration to the managed setter.
			/// </summary>
			static void n_SetSubsegmentDuration_J (IntPtr jnienv, IntPtr native__this, long subsegmentDuration)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SubsegmentDuration = subsegmentDuration;
			}

			/// <summary>
			/// A long on both the property and the constructor's third slot, so values pass through
			/// unchanged either way.
			/// </summary>
			public virtual unsafe long SubsegmentDuration {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox.Entry']/method[@name='getSubsegmentDuration' and count(parameter)=0]"
				[Register ("getSubsegmentDuration", "()J", "GetGetSubsegmentDurationHandler")]
				get {
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getSubsegmentDuration.()J", this, null);
						return __rm;
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox.Entry']/method[@name='setSubsegmentDuration' and count(parameter)=1 and parameter[1][@type='long']]"
				[Register ("setSubsegmentDuration", "(J)V", "GetSetSubsegmentDuration_JHandler")]
				set {
					// Setter key with a long parameter, signature "(J)V".
					const string __id = "setSubsegmentDuration.(J)V";
					try {
						var __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Member table for the nested Java class. Every string key used inside Entry is
			/// resolved against this table, not the outer class's one.
			/// </summary>
			private static readonly JniPeerMembers _members =
				new XAPeerMembers ("com/googlecode/mp4parser/boxes/threegpp26244/SegmentIndexBox$Entry", typeof (Entry));
		}
	}
}
