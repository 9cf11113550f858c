/*
 * Exposes a Java box class and its nested Entry record to managed code as wrappers whose
 * properties, methods and constructors all forward over JNI to a Java peer object; the managed
 * classes keep no per-instance fields, only static method tables and delegate caches. Each bound
 * member has three parts: the managed member that calls Java through the shared static _members
 * table, a lazily built cached delegate, and a static n_ callback that Java uses to reach a
 * managed override. Entry carries five long values: time, moof offset, traf, trun and sample
 * numbers. The outer class holds a list of Entry objects, a track id, three int length sizes, and
 * read-only count, reserved and content-size values. A constructor must create and attach the Java
 * object before any member is used. _parseDetails and GetContent pass ByteBuffer handles straight
 * through to the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Fragment {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/TrackFragmentRandomAccessBox", DoNotGenerateAcw=true)]
	public class TrackFragmentRandomAccessBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']"
		[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/TrackFragmentRandomAccessBox$Entry", DoNotGenerateAcw=true)]
		public class Entry : global::Java.Lang.Object {
			/// <summary>
			/// Shared by every Entry instance. It binds the managed type to its Java class by JNI
			/// name, and every member below looks up and caches its Java method IDs through it, so
			/// the class name string must match the Java class exactly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/fragment/TrackFragmentRandomAccessBox$Entry", typeof (Entry));

			/// <summary>
			/// Hides the inherited class_ref with Entry's own JNI class handle, resolved through
			/// _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returning _members here lets the Java.Lang.Object base find Entry's own class and
			/// method table rather than those of its base type.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Both threshold members report Entry's own Java class and managed type, so base-class
			/// dispatch logic treats Entry as the declaring type.
			/// </summary>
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
			/// Used by the runtime to wrap a Java Entry that already exists; transfer tells the
			/// wrapper whether it takes over the given reference or leaves it with the caller.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Maps to the Java no-argument constructor; ()V is the JNI signature for no parameters
			/// returning void.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Entry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero handle means this managed object already has a Java peer, for example
				// when Java created the object and the runtime is activating its managed half.
				// Returning here avoids creating a second Java object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Allocates the Java object using the runtime type rather than Entry itself,
					// so a managed subclass gets its own Java class.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					// Attaches the handle before the Java constructor runs, so a callback from
					// that constructor into an overridden member finds this managed object.
					// TransferLocalRef hands the local reference to the wrapper to manage.
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object that was allocated and attached
					// above.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Held in static fields so each callback delegate is built once and stays reachable
			/// for as long as Java may call it.
			/// </summary>
			static Delegate cb_getMoofOffset;
			static Delegate cb_setMoofOffset_J;

			/// <summary>
			/// Named in the Register attribute on the MoofOffset getter. The runtime asks for it
			/// when a managed subclass overrides the property and needs a native method for Java to
			/// call.
			/// </summary>
			static Delegate GetGetMoofOffsetHandler ()
			{
				// On the first call this builds the wrapped delegate; later calls return the same
				// instance.
				if (cb_getMoofOffset == null)
					cb_getMoofOffset = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetMoofOffset));
				return cb_getMoofOffset;
			}

			/// <summary>
			/// Entry point when Java calls getMoofOffset on an object with a managed override. It
			/// finds the managed peer for the JNI handle and reads the virtual property, which
			/// reaches the override.
			/// </summary>
			static long n_GetMoofOffset (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer is used because the reference belongs to the Java caller's frame
				// and must not be released by this lookup.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.MoofOffset;
			}

			static Delegate GetSetMoofOffset_JHandler ()
			{
				if (cb_setMoofOffset_J == null)
					cb_setMoofOffset_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetMoofOffset_J));
				return cb_setMoofOffset_J;
			}

			/// <summary>
			/// Reverse of n_GetMoofOffset: Java passes the new long, and the virtual setter routes
			/// it to the managed override.
			/// </summary>
			static void n_SetMoofOffset_J (IntPtr jnienv, IntPtr native__this, long moofOffset)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.MoofOffset = moofOffset;
			}

			/// <summary>
			/// The getter and setter each call the Java method by name plus JNI signature. J marks
			/// a long, so ()J takes nothing and returns a long, while (J)V takes a long and returns
			/// void.
			/// </summary>
			public virtual unsafe long MoofOffset {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='getMoofOffset' and count(parameter)=0]"
				[Register ("getMoofOffset", "()J", "GetGetMoofOffsetHandler")]
				get {
					try {
						 // For an object of exactly this type, the call through _members is
						 // dispatched virtually. For a managed subclass it is made non-virtually
						 // to this class's Java method, so an override that calls base does not
						 // loop back into itself.
						 global::System.Int64 __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getMoofOffset.()J", this, null);
						return __ret;
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='setMoofOffset' and count(parameter)=1 and parameter[1][@type='long']]"
				[Register ("setMoofOffset", "(J)V", "GetSetMoofOffset_JHandler")]
				set {
					try {
						// A one-slot argument array on the stack, valid only for the duration of
						// this call; the pointer is why the accessor is unsafe.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Packs the long value as the single JNI argument.
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setMoofOffset.(J)V", this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// These follow the same caching, callback and forwarding pattern as MoofOffset, here
			/// for the sample number.
			/// </summary>
			static Delegate cb_getSampleNumber;
			static Delegate cb_setSampleNumber_J;

			static Delegate GetGetSampleNumberHandler ()
			{
				if (cb_getSampleNumber == null)
					cb_getSampleNumber = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetSampleNumber));
				return cb_getSampleNumber;
			}

			/// <summary>
			/// Lets Java reach a managed override of getSampleNumber through the peer lookup.
			/// </summary>
			static long n_GetSampleNumber (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SampleNumber;
			}

			static Delegate GetSetSampleNumber_JHandler ()
			{
				if (cb_setSampleNumber_J == null)
					cb_setSampleNumber_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetSampleNumber_J));
				return cb_setSampleNumber_J;
			}

			/// <summary>
			/// Lets Java reach a managed override of setSampleNumber, passing the long unchanged.
			/// </summary>
			static void n_SetSampleNumber_J (IntPtr jnienv, IntPtr native__this, long sampleNumber)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SampleNumber = sampleNumber;
			}

			/// <summary>
			/// A long on the Java side, marked J in both signatures, so values pass through without
			/// conversion.
			/// </summary>
			public virtual unsafe long SampleNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='getSampleNumber' and count(parameter)=0]"
				[Register ("getSampleNumber", "()J", "GetGetSampleNumberHandler")]
				get {
					try {
						 global::System.Int64 __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getSampleNumber.()J", this, null);
						return __ret;
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='setSampleNumber' and count(parameter)=1 and parameter[1][@type='long']]"
				[Register ("setSampleNumber", "(J)V", "GetSetSampleNumber_JHandler")]
				set {
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						// Virtual for an exact Entry and non-virtual for a managed subclass,
						// matching the getter above.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setSampleNumber.(J)V", this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate caches for the time accessors, built on first use.
			/// </summary>
			static Delegate cb_getTime;
			static Delegate cb_setTime_J;

			static Delegate GetGetTimeHandler ()
			{
				if (cb_getTime == null)
					cb_getTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetTime));
				return cb_getTime;
			}

			/// <summary>
			/// Lets Java reach a managed override of getTime.
			/// </summary>
			static long n_GetTime (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Time;
			}

			static Delegate GetSetTime_JHandler ()
			{
				if (cb_setTime_J == null)
					cb_setTime_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetTime_J));
				return cb_setTime_J;
			}

			/// <summary>
			/// Lets Java reach a managed override of setTime.
			/// </summary>
			static void n_SetTime_J (IntPtr jnienv, IntPtr native__this, long time)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Time = time;
			}

			/// <summary>
			/// Time is also the first argument of the five-long constructor, so it can be set at
			/// creation or through this property.
			/// </summary>
			public virtual unsafe long Time {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='getTime' and count(parameter)=0]"
				[Register ("getTime", "()J", "GetGetTimeHandler")]
				get {
					try {
						 global::System.Int64 __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getTime.()J", this, null);
						return __ret;
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='setTime' and count(parameter)=1 and parameter[1][@type='long']]"
				[Register ("setTime", "(J)V", "GetSetTime_JHandler")]
				set {
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						// Forwards the new time to the Java peer; managed code keeps no copy, so a
						// later get reads the value back from Java.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setTime.(J)V", this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate caches for the traf number accessors.
			/// </summary>
			static Delegate cb_getTrafNumber;
			static Delegate cb_setTrafNumber_J;

			static Delegate GetGetTrafNumberHandler ()
			{
				if (cb_getTrafNumber == null)
					cb_getTrafNumber = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetTrafNumber));
				return cb_getTrafNumber;
			}

			/// <summary>
			/// Lets Java reach a managed override of getTrafNumber.
			/// </summary>
			static long n_GetTrafNumber (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.TrafNumber;
			}

			static Delegate GetSetTrafNumber_JHandler ()
			{
				if (cb_setTrafNumber_J == null)
					cb_setTrafNumber_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetTrafNumber_J));
				return cb_setTrafNumber_J;
			}

			/// <summary>
			/// Lets Java reach a managed override of setTrafNumber.
			/// </summary>
			static void n_SetTrafNumber_J (IntPtr jnienv, IntPtr native__this, long trafNumber)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.TrafNumber = trafNumber;
			}

			/// <summary>
			/// A long field, passed as the third constructor argument.
			/// </summary>
			public virtual unsafe long TrafNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='getTrafNumber' and count(parameter)=0]"
				[Register ("getTrafNumber", "()J", "GetGetTrafNumberHandler")]
				get {
					try {
						 global::System.Int64 __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getTrafNumber.()J", this, null);
						return __ret;
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='setTrafNumber' and count(parameter)=1 and parameter[1][@type='long']]"
				[Register ("setTrafNumber", "(J)V", "GetSetTrafNumber_JHandler")]
				set {
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setTrafNumber.(J)V", this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate caches for the trun number accessors.
			/// </summary>
			static Delegate cb_getTrunNumber;
			static Delegate cb_setTrunNumber_J;

			static Delegate GetGetTrunNumberHandler ()
			{
				if (cb_getTrunNumber == null)
					cb_getTrunNumber = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetTrunNumber));
				return cb_getTrunNumber;
			}

			/// <summary>
			/// Lets Java reach a managed override of getTrunNumber.
			/// </summary>
			static long n_GetTrunNumber (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.TrunNumber;
			}

			static Delegate GetSetTrunNumber_JHandler ()
			{
				if (cb_setTrunNumber_J == null)
					cb_setTrunNumber_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetTrunNumber_J));
				return cb_setTrunNumber_J;
			}

			/// <summary>
			/// Lets Java reach a managed override of setTrunNumber.
			/// </summary>
			static void n_SetTrunNumber_J (IntPtr jnienv, IntPtr native__this, long trunNumber)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.TrunNumber = trunNumber;
			}

			/// <summary>
			/// A long field, passed as the fourth constructor argument.
			/// </summary>
			public virtual unsafe long TrunNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='getTrunNumber' and count(parameter)=0]"
				[Register ("getTrunNumber", "()J", "GetGetTrunNumberHandler")]
				get {
					try {
						 global::System.Int64 __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getTrunNumber.()J", this, null);
						return __ret;
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='setTrunNumber' and count(parameter)=1 and parameter[1][@type='long']]"
				[Register ("setTrunNumber", "(J)V", "GetSetTrunNumber_JHandler")]
				set {
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setTrunNumber.(J)V", this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Maps to the Java constructor that takes five longs, with signature (JJJJJ)V.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(JJJJJ)V", "")]
			public unsafe Entry (long time, long moofOffset, long trafNumber, long trunNumber, long sampleNumber) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The same guard as the no-argument constructor: an object that already has a peer
				// skips creating another.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Arguments are positional and must follow the Java parameter order time,
					// moofOffset, trafNumber, trunNumber, sampleNumber, not the order in which the
					// properties appear. For example, new Entry(1000, 4096, 1, 2, 3) places 1000
					// in slot 0 as the time and 4096 in slot 1 as the moof offset.
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue (time);
					__args [1] = new JniArgumentValue (moofOffset);
					__args [2] = new JniArgumentValue (trafNumber);
					__args [3] = new JniArgumentValue (trunNumber);
					__args [4] = new JniArgumentValue (sampleNumber);
					// The signature string picks which Java constructor runs; the same argument
					// array is passed to both the start and the finish calls.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(JJJJJ)V", ((object) this).GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(JJJJJ)V", this, __args);
				} finally {
				}
			}

		}
		/// <summary>
		/// Method table for the outer class, separate from Entry's. Every outer member resolves its
		/// Java method through this one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/fragment/TrackFragmentRandomAccessBox", typeof (TrackFragmentRandomAccessBox));

		/// <summary>
		/// Hides the inherited class_ref with this class's own JNI class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overrides the base box's table, so inherited plumbing resolves against this class's Java
		/// methods.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class as the threshold for base-class dispatch decisions.
		/// </summary>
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
		/// Used by the runtime to wrap an existing Java object of this class.
		/// </summary>
		protected TrackFragmentRandomAccessBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds the Java no-argument constructor; the outer class has no other constructor
		/// binding.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TrackFragmentRandomAccessBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Uses the runtime type, so a managed subclass is allocated as its own Java class.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle must be set before the Java constructor runs, so callbacks from it
				// can reach managed overrides.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Only a getter callback is cached, because ContentSize has no setter binding.
		/// </summary>
		static Delegate cb_getContentSize;

		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetContentSize));
			return cb_getContentSize;
		}

		/// <summary>
		/// Lets Java reach a managed override of getContentSize; the protected property is readable
		/// here because this static method belongs to the same class.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}

		/// <summary>
		/// A protected, read-only override of the base box's content size. The long is computed
		/// entirely by the Java peer.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					 global::System.Int64 __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __ret;
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches for the list accessors, whose callbacks carry object handles instead of primitive
		/// values.
		/// </summary>
		static Delegate cb_getEntries;
		static Delegate cb_setEntries_Ljava_util_List_;

		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetEntries));
			return cb_getEntries;
		}

		/// <summary>
		/// Returns an IntPtr because the Java signature returns an object. The managed list is
		/// turned into a Java local reference for the caller.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry>.ToLocalJniHandle (__this.Entries);
		}

		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ == null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetEntries_Ljava_util_List_));
			return cb_setEntries_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the incoming Java list without taking over the caller's reference, then hands it
		/// to the managed setter.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var entries = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry>.FromJniHandle (native_entries, JniHandleOwnership.DoNotTransfer);
			__this.Entries = entries;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getEntries' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='setEntries' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> Entries {
			// Ljava/util/List; in the signature means the Java method returns a java.util.List,
			// which the getter wraps as IList of Entry.
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				try {
					// Receives a local reference to the list that the Java peer returns.
					JniObjectReference __ret = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEntries.()Ljava/util/List;", this, null);
					// TransferLocalRef gives the wrapper ownership of that local reference, so the
					// caller does not delete it here.
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry>.FromJniHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				// Converts the managed list into a Java local reference before the call, because
				// JNI accepts only object handles.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Passes the list handle to the Java setter; the elements are Entry peers, so
					// each one must already be bound to a Java object.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEntries.(Ljava/util/List;)V", this, __args);
				} finally {
					// Deletes the local reference created above even if the Java call throws, so
					// that repeated sets do not pile up local references.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// Keeps value reachable until the Java call has returned, since only a raw
					// handle was passed.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Caches for the sample-number length size accessors.
		/// </summary>
		static Delegate cb_getLengthSizeOfSampleNum;
		static Delegate cb_setLengthSizeOfSampleNum_I;

		static Delegate GetGetLengthSizeOfSampleNumHandler ()
		{
			if (cb_getLengthSizeOfSampleNum == null)
				cb_getLengthSizeOfSampleNum = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLengthSizeOfSampleNum));
			return cb_getLengthSizeOfSampleNum;
		}

		/// <summary>
		/// Lets Java reach a managed override of getLengthSizeOfSampleNum.
		/// </summary>
		static int n_GetLengthSizeOfSampleNum (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LengthSizeOfSampleNum;
		}

		static Delegate GetSetLengthSizeOfSampleNum_IHandler ()
		{
			if (cb_setLengthSizeOfSampleNum_I == null)
				cb_setLengthSizeOfSampleNum_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLengthSizeOfSampleNum_I));
			return cb_setLengthSizeOfSampleNum_I;
		}

		/// <summary>
		/// Lets Java reach a managed override of setLengthSizeOfSampleNum.
		/// </summary>
		static void n_SetLengthSizeOfSampleNum_I (IntPtr jnienv, IntPtr native__this, int lengthSizeOfSampleNum)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LengthSizeOfSampleNum = lengthSizeOfSampleNum;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getLengthSizeOfSampleNum' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='setLengthSizeOfSampleNum' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int LengthSizeOfSampleNum {
			[Register ("getLengthSizeOfSampleNum", "()I", "GetGetLengthSizeOfSampleNumHandler")]
			get {
				try {
					 global::System.Int32 __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getLengthSizeOfSampleNum.()I", this, null);
					return __ret;
				} finally {
				}
			}
			[Register ("setLengthSizeOfSampleNum", "(I)V", "GetSetLengthSizeOfSampleNum_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Forwards the int to the Java peer; no range check happens on the managed
					// side.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLengthSizeOfSampleNum.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches for the traf-number length size accessors.
		/// </summary>
		static Delegate cb_getLengthSizeOfTrafNum;
		static Delegate cb_setLengthSizeOfTrafNum_I;

		static Delegate GetGetLengthSizeOfTrafNumHandler ()
		{
			if (cb_getLengthSizeOfTrafNum == null)
				cb_getLengthSizeOfTrafNum = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLengthSizeOfTrafNum));
			return cb_getLengthSizeOfTrafNum;
		}

		/// <summary>
		/// Lets Java reach a managed override of getLengthSizeOfTrafNum.
		/// </summary>
		static int n_GetLengthSizeOfTrafNum (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LengthSizeOfTrafNum;
		}

		static Delegate GetSetLengthSizeOfTrafNum_IHandler ()
		{
			if (cb_setLengthSizeOfTrafNum_I == null)
				cb_setLengthSizeOfTrafNum_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLengthSizeOfTrafNum_I));
			return cb_setLengthSizeOfTrafNum_I;
		}

		/// <summary>
		/// Lets Java reach a managed override of setLengthSizeOfTrafNum.
		/// </summary>
		static void n_SetLengthSizeOfTrafNum_I (IntPtr jnienv, IntPtr native__this, int lengthSizeOfTrafNum)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LengthSizeOfTrafNum = lengthSizeOfTrafNum;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getLengthSizeOfTrafNum' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='setLengthSizeOfTrafNum' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int LengthSizeOfTrafNum {
			// An int accessor pair with the same forwarding as LengthSizeOfSampleNum.
			[Register ("getLengthSizeOfTrafNum", "()I", "GetGetLengthSizeOfTrafNumHandler")]
			get {
				try {
					 global::System.Int32 __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getLengthSizeOfTrafNum.()I", this, null);
					return __ret;
				} finally {
				}
			}
			[Register ("setLengthSizeOfTrafNum", "(I)V", "GetSetLengthSizeOfTrafNum_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLengthSizeOfTrafNum.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches for the trun-number length size accessors.
		/// </summary>
		static Delegate cb_getLengthSizeOfTrunNum;
		static Delegate cb_setLengthSizeOfTrunNum_I;

		static Delegate GetGetLengthSizeOfTrunNumHandler ()
		{
			if (cb_getLengthSizeOfTrunNum == null)
				cb_getLengthSizeOfTrunNum = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLengthSizeOfTrunNum));
			return cb_getLengthSizeOfTrunNum;
		}

		/// <summary>
		/// Lets Java reach a managed override of getLengthSizeOfTrunNum.
		/// </summary>
		static int n_GetLengthSizeOfTrunNum (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LengthSizeOfTrunNum;
		}

		static Delegate GetSetLengthSizeOfTrunNum_IHandler ()
		{
			if (cb_setLengthSizeOfTrunNum_I == null)
				cb_setLengthSizeOfTrunNum_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLengthSizeOfTrunNum_I));
			return cb_setLengthSizeOfTrunNum_I;
		}

		/// <summary>
		/// Lets Java reach a managed override of setLengthSizeOfTrunNum.
		/// </summary>
		static void n_SetLengthSizeOfTrunNum_I (IntPtr jnienv, IntPtr native__this, int lengthSizeOfTrunNum)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LengthSizeOfTrunNum = lengthSizeOfTrunNum;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getLengthSizeOfTrunNum' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='setLengthSizeOfTrunNum' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int LengthSizeOfTrunNum {
			// An int accessor pair with the same forwarding as the other two length sizes.
			[Register ("getLengthSizeOfTrunNum", "()I", "GetGetLengthSizeOfTrunNumHandler")]
			get {
				try {
					 global::System.Int32 __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getLengthSizeOfTrunNum.()I", this, null);
					return __ret;
				} finally {
				}
			}
			[Register ("setLengthSizeOfTrunNum", "(I)V", "GetSetLengthSizeOfTrunNum_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLengthSizeOfTrunNum.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Only a getter callback is cached, because NumberOfEntries is read-only here.
		/// </summary>
		static Delegate cb_getNumberOfEntries;

		static Delegate GetGetNumberOfEntriesHandler ()
		{
			if (cb_getNumberOfEntries == null)
				cb_getNumberOfEntries = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetNumberOfEntries));
			return cb_getNumberOfEntries;
		}

		/// <summary>
		/// Lets Java reach a managed override of getNumberOfEntries.
		/// </summary>
		static long n_GetNumberOfEntries (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumberOfEntries;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getNumberOfEntries' and count(parameter)=0]"
		public virtual unsafe long NumberOfEntries {
			// A long count read from the Java peer. It has no setter, so the count can only be
			// changed through whatever the Java side uses, such as setting Entries.
			[Register ("getNumberOfEntries", "()J", "GetGetNumberOfEntriesHandler")]
			get {
				try {
					 global::System.Int64 __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getNumberOfEntries.()J", this, null);
					return __ret;
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter-only cache, because Reserved has no setter binding.
		/// </summary>
		static Delegate cb_getReserved;

		static Delegate GetGetReservedHandler ()
		{
			if (cb_getReserved == null)
				cb_getReserved = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetReserved));
			return cb_getReserved;
		}

		/// <summary>
		/// Lets Java reach a managed override of getReserved.
		/// </summary>
		static int n_GetReserved (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Reserved;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getReserved' and count(parameter)=0]"
		public virtual unsafe int Reserved {
			// A read-only int from the Java peer.
			[Register ("getReserved", "()I", "GetGetReservedHandler")]
			get {
				try {
					 global::System.Int32 __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getReserved.()I", this, null);
					return __ret;
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches for the track id accessors.
		/// </summary>
		static Delegate cb_getTrackId;
		static Delegate cb_setTrackId_J;

		static Delegate GetGetTrackIdHandler ()
		{
			if (cb_getTrackId == null)
				cb_getTrackId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetTrackId));
			return cb_getTrackId;
		}

		/// <summary>
		/// Lets Java reach a managed override of getTrackId.
		/// </summary>
		static long n_GetTrackId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TrackId;
		}

		static Delegate GetSetTrackId_JHandler ()
		{
			if (cb_setTrackId_J == null)
				cb_setTrackId_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetTrackId_J));
			return cb_setTrackId_J;
		}

		/// <summary>
		/// Lets Java reach a managed override of setTrackId.
		/// </summary>
		static void n_SetTrackId_J (IntPtr jnienv, IntPtr native__this, long trackId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackId = trackId;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getTrackId' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='setTrackId' and count(parameter)=1 and parameter[1][@type='long']]"
		public virtual unsafe long TrackId {
			// The track id is a long, J in both signatures, read from and written to the Java
			// peer.
			[Register ("getTrackId", "()J", "GetGetTrackIdHandler")]
			get {
				try {
					 global::System.Int64 __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getTrackId.()J", this, null);
					return __ret;
				} finally {
				}
			}
			[Register ("setTrackId", "(J)V", "GetSetTrackId_JHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTrackId.(J)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The cached callback for _parseDetails, used only when a managed subclass overrides it.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;

		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n__parseDetails_Ljava_nio_ByteBuffer_));
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Called from Java to run a managed override of _parseDetails. It wraps the buffer handle
		/// as a managed ByteBuffer without taking ownership of it.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as a zero handle, which Java sees as null; otherwise the
				// wrapper's existing handle is passed.
				__args [0] = new JniArgumentValue (((object) content) == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				// Parsing happens entirely on the Java side; this wrapper only passes the buffer
				// handle through.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Only the raw handle crosses into Java, so the managed wrapper is kept alive
				// until the call returns to keep that handle valid.
				GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// The cached callback for GetContent, the counterpart of _parseDetails, which receives a
		/// buffer to fill.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_GetContent_Ljava_nio_ByteBuffer_));
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Called from Java to run a managed override of getContent, wrapping the buffer without
		/// owning its reference.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The same null handling as _parseDetails: a null buffer becomes a zero handle.
				__args [0] = new JniArgumentValue (((object) byteBuffer) == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				// Java writes into the buffer it is given; the managed side passes the buffer
				// handle and nothing else.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Holds the buffer wrapper until Java has finished with its handle.
				GC.KeepAlive (byteBuffer);
			}
		}
	}
}
