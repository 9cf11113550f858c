/*
 * Exposes the Java class com/googlecode/mp4parser/authoring/tracks/AbstractH26XTrack and its
 * nested LookAhead class to .NET through JNI. Each property and method finds its Java field or
 * method by a name-plus-signature string in the shared static _members table. It then converts
 * arguments to JNI references and turns results back into managed wrappers or copies. The
 * protected fields ctts, decodingTimes, sdtp and stss are read and written directly on the Java
 * object, so every access crosses JNI. Overridable members pair a Register attribute with a cached
 * delegate and a static n_* entry point, which lets Java calls reach managed overrides in
 * subclasses. Constructors allocate the Java object, attach its handle, and only then run the Java
 * constructor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']"
	[Register ("com/googlecode/mp4parser/authoring/tracks/AbstractH26XTrack", DoNotGenerateAcw=true)]
	public abstract class AbstractH26XTrack : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/field[@name='BUFFER']"
		[Register ("BUFFER")]
		public static int Buffer {
			// Reads the Java static int field on every access, and nothing is cached on the
			// managed side. ".I" is the JNI type descriptor for int, so the lookup fails if the
			// Java field is not an int.
			get {
				int __ret = _members.StaticFields.GetInt32Value ("BUFFER.I");
				return __ret;
			}
			// Writes straight into the Java static field, so every Java and managed user of this
			// class sees the new value at once.
			set {
				try {
					_members.StaticFields.SetValue ("BUFFER.I", value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/field[@name='ctts']"
		[Register ("ctts")]
		protected global::System.Collections.IList Ctts {
			get {
				// Each read fetches the Java list again and wraps it as a JavaList. The wrapper
				// takes ownership of the local reference and releases it itself. Two reads give
				// two wrapper objects over whatever list the field holds at that moment.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("ctts.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Turns the managed list into a local JNI reference that is valid only for this
				// write.
				global::System.IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("ctts.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					// The local reference is deleted in finally because the Java field now holds
					// its own reference. Without this, each set would leave a slot taken in the
					// JNI local reference table until the current JNI frame ends.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/field[@name='decodingTimes']"
		[Register ("decodingTimes")]
		protected global::System.Collections.Generic.IList<long> DecodingTimes {
			get {
				// [J is the JNI descriptor for long[]. The getter wraps the Java array in a
				// JavaArray<long> and does not copy it into a managed long[].
				return global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.InstanceFields.GetObjectValue ("decodingTimes.[J", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Turns the managed sequence into a local Java long[] reference, which is deleted
				// in finally once the field has been set.
				global::System.IntPtr native_value = global::Android.Runtime.JavaArray<long>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("decodingTimes.[J", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/field[@name='sdtp']"
		[Register ("sdtp")]
		protected global::System.Collections.IList Sdtp {
			get {
				// Uses the same wrapping and ownership rules as Ctts, and re-reads the Java field
				// on every access.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("sdtp.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("sdtp.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/field[@name='stss']"
		[Register ("stss")]
		protected global::System.Collections.IList Stss {
			get {
				// Uses the same wrapping and ownership rules as Ctts and Sdtp. The setter's local
				// reference is released after the field takes its own.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("stss.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("stss.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Lookup table bound to this Java class name. Every field, constructor and method access
		/// in the outer class resolves its JNI ID through it and reuses the ID after the first
		/// lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/AbstractH26XTrack", typeof (AbstractH26XTrack));

		/// <summary>
		/// Raw handle of this Java class. It hides the base class's class_ref so code in this
		/// assembly can reach AbstractH26XTrack itself.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Handing this table to the base Java.Lang.Object makes inherited helpers resolve
			// members against AbstractH26XTrack and not against a base class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Exposes to the base Java.Lang.Object the same Java class and managed type that are
			// recorded in _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, and no Java constructor runs. The transfer
		/// value says whether this wrapper takes over the given reference or leaves it with the
		/// caller.
		/// </summary>
		protected AbstractH26XTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/constructor[@name='AbstractH26XTrack' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.DataSource']]"
		[Register (".ctor", "(Lcom/googlecode/mp4parser/DataSource;)V", "")]
		public unsafe AbstractH26XTrack (global::Com.Googlecode.Mp4parser.IDataSource dataSource)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the Java object already exists, as when Java created a
			// managed subclass and the runtime is now building its peer. Running the Java
			// constructor again would make a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null dataSource becomes a Java null. A non-null one must be a
				// Java.Lang.Object, or the cast throws InvalidCastException before any Java object
				// is made.
				__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				// Allocates the Java object for the runtime type returned by GetType(), so a
				// managed subclass gets its own Java class, but does not yet run the constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor.
				// That way, any overridden method the Java constructor calls back into can already
				// find this managed object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", this, __args);
			} finally {
				// Only the raw handle of dataSource was passed. It must stay reachable until the
				// Java call returns, or the GC could collect the wrapper and release its Java
				// reference too soon.
				global::System.GC.KeepAlive (dataSource);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/constructor[@name='AbstractH26XTrack' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(Lcom/googlecode/mp4parser/DataSource;Z)V", "")]
		public unsafe AbstractH26XTrack (global::Com.Googlecode.Mp4parser.IDataSource dataSource, bool tripleZeroIsEndOfSequence)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Follows the same early-return check and create, attach, construct order as the
			// one-argument constructor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				// The bool becomes a JNI jboolean and matches the Z in the constructor signature.
				__args [1] = new JniArgumentValue (tripleZeroIsEndOfSequence);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;Z)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (dataSource);
			}
		}

		/// <summary>
		/// This delegate is built on first request and then kept. The Register attribute on
		/// TrackMetaData names GetGetTrackMetaDataHandler, which lets the runtime bind Java
		/// getTrackMetaData to n_GetTrackMetaData when a managed subclass overrides it.
		/// </summary>
		static Delegate? cb_getTrackMetaData;
#pragma warning disable 0169
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed object for the borrowed Java this without
		/// taking ownership, reads the possibly overridden property, and returns a new local
		/// reference that Java takes over.
		/// </summary>
		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/method[@name='getTrackMetaData' and count(parameter)=0]"
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				const string __id = "getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;";
				try {
					// Virtual dispatch lets a Java subclass's getTrackMetaData run. The result's
					// local reference is handed to the wrapper, and a Java null gives null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/method[@name='cleanBuffer' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("cleanBuffer", "(Ljava/io/InputStream;)Ljava/io/InputStream;", "")]
		protected static unsafe global::System.IO.Stream CleanBuffer (global::System.IO.Stream @is)
		{
			// Wraps the .NET stream as a Java InputStream so the static Java method can read it.
			// The Java InputStream it returns is wrapped back as a .NET Stream.
			global::System.IntPtr native_is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_is);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("cleanBuffer.(Ljava/io/InputStream;)Ljava/io/InputStream;", __args);
				return global::Android.Runtime.InputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes only the argument's local reference. The result's reference belongs to
				// the returned Stream wrapper.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_is);
				global::System.GC.KeepAlive (@is);
			}
		}

		/// <summary>
		/// Cached delegate for the Java close entry. It follows the same lazy creation as
		/// cb_getTrackMetaData.
		/// </summary>
		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Entry point from Java close(). It forwards to the managed Close, which may be a subclass
		/// override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// Runs close on the Java object. Virtual dispatch picks a Java subclass override
				// if there is one.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_createSampleObject_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetCreateSampleObject_Ljava_util_List_Handler ()
		{
			if (cb_createSampleObject_Ljava_util_List_ == null)
				cb_createSampleObject_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateSampleObject_Ljava_util_List_);
			return cb_createSampleObject_Ljava_util_List_;
		}

		/// <summary>
		/// Java's list argument is borrowed, so it is wrapped with DoNotTransfer. The sample
		/// returned by the managed method is turned into a new local reference for Java.
		/// </summary>
		static IntPtr n_CreateSampleObject_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nals)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> nals = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (native_nals, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateSampleObject (nals));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/method[@name='createSampleObject' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.nio.ByteBuffer&gt;']]"
		[Register ("createSampleObject", "(Ljava/util/List;)Lcom/googlecode/mp4parser/authoring/Sample;", "GetCreateSampleObject_Ljava_util_List_Handler")]
		protected virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.ISample? CreateSampleObject (global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer>? nals)
		{
			const string __id = "createSampleObject.(Ljava/util/List;)Lcom/googlecode/mp4parser/authoring/Sample;";
			// The managed list becomes a local Java reference that is valid only for this call and
			// is deleted in finally.
			var native_nals = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.ToLocalJniHandle (nals);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_nals);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the Sample the Java side built as ISample. A Java null result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ISample> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nals);
				global::System.GC.KeepAlive (nals);
			}
		}

		static Delegate? cb_findNextNal_Lcom_googlecode_mp4parser_authoring_tracks_AbstractH26XTrack_LookAhead_;
#pragma warning disable 0169
		static Delegate GetFindNextNal_Lcom_googlecode_mp4parser_authoring_tracks_AbstractH26XTrack_LookAhead_Handler ()
		{
			if (cb_findNextNal_Lcom_googlecode_mp4parser_authoring_tracks_AbstractH26XTrack_LookAhead_ == null)
				cb_findNextNal_Lcom_googlecode_mp4parser_authoring_tracks_AbstractH26XTrack_LookAhead_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FindNextNal_Lcom_googlecode_mp4parser_authoring_tracks_AbstractH26XTrack_LookAhead_);
			return cb_findNextNal_Lcom_googlecode_mp4parser_authoring_tracks_AbstractH26XTrack_LookAhead_;
		}

		/// <summary>
		/// Both the Java this and the LookAhead argument are borrowed references, so each is
		/// wrapped with DoNotTransfer.
		/// </summary>
		static IntPtr n_FindNextNal_Lcom_googlecode_mp4parser_authoring_tracks_AbstractH26XTrack_LookAhead_ (IntPtr jnienv, IntPtr native__this, IntPtr native_la)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead la = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead> (native_la, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindNextNal (la));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/method[@name='findNextNal' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.tracks.AbstractH26XTrack.LookAhead']]"
		[Register ("findNextNal", "(Lcom/googlecode/mp4parser/authoring/tracks/AbstractH26XTrack$LookAhead;)Ljava/nio/ByteBuffer;", "GetFindNextNal_Lcom_googlecode_mp4parser_authoring_tracks_AbstractH26XTrack_LookAhead_Handler")]
		protected virtual unsafe global::Java.Nio.ByteBuffer? FindNextNal (global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead? la)
		{
			const string __id = "findNextNal.(Lcom/googlecode/mp4parser/authoring/tracks/AbstractH26XTrack$LookAhead;)Ljava/nio/ByteBuffer;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the LookAhead peer's existing reference as is. The KeepAlive in finally
				// keeps the peer from being collected while Java uses that reference.
				__args [0] = new JniArgumentValue (la);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (la);
			}
		}

		static Delegate? cb_getSampleDurations;
#pragma warning disable 0169
		static Delegate GetGetSampleDurationsHandler ()
		{
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed long[] into a new Java long array and returns its local reference
			// to Java.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/method[@name='getSampleDurations' and count(parameter)=0]"
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			const string __id = "getSampleDurations.()[J";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java long[] into a new managed array, so changes to the returned
				// array don't reach the Java object.
				return (long[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/method[@name='toArray' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("toArray", "(Ljava/nio/ByteBuffer;)[B", "")]
		protected static unsafe byte[]? ToArray (global::Java.Nio.ByteBuffer? buf)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (buf);
				// Calls the static Java toArray, so no instance or virtual dispatch is involved.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toArray.(Ljava/nio/ByteBuffer;)[B", __args);
				// Copies the Java byte[] into a managed array. The nullable cast lets a Java null
				// result come back as null.
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::System.GC.KeepAlive (buf);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack.LookAhead']"
		[Register ("com/googlecode/mp4parser/authoring/tracks/AbstractH26XTrack$LookAhead", DoNotGenerateAcw=true)]
		public class LookAhead : global::Java.Lang.Object {
			/// <summary>
			/// LookAhead has its own table bound to the nested Java class
			/// AbstractH26XTrack$LookAhead. Its lookups never go through the outer class's
			/// _members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/AbstractH26XTrack$LookAhead", typeof (LookAhead));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected LookAhead (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack.LookAhead']/constructor[@name='AbstractH26XTrack.LookAhead' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.DataSource']]"
			[Register (".ctor", "(Lcom/googlecode/mp4parser/DataSource;)V", "")]
			public unsafe LookAhead (global::Com.Googlecode.Mp4parser.IDataSource dataSource)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Uses the same early return as the outer class when a Java-created peer is
				// already attached, and the same create, attach, construct order below.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", this, __args);
				} finally {
					// Keeps the dataSource wrapper alive until the Java constructor has finished
					// with its raw handle.
					global::System.GC.KeepAlive (dataSource);
				}
			}

			/// <summary>
			/// Like the outer class, each overridable LookAhead member has a lazily cached delegate
			/// and a static n_* entry point named in its Register attribute.
			/// </summary>
			static Delegate? cb_getNal;
#pragma warning disable 0169
			static Delegate GetGetNalHandler ()
			{
				if (cb_getNal == null)
					cb_getNal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNal);
				return cb_getNal;
			}

			static IntPtr n_GetNal (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Nal);
				return __ret;
			}
#pragma warning restore 0169

			public virtual unsafe global::Java.Nio.ByteBuffer? Nal {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack.LookAhead']/method[@name='getNal' and count(parameter)=0]"
				[Register ("getNal", "()Ljava/nio/ByteBuffer;", "GetGetNalHandler")]
				get {
					const string __id = "getNal.()Ljava/nio/ByteBuffer;";
					try {
						// Each read of Nal calls Java getNal again and wraps the reference it
						// returns. Nothing is cached.
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate? cb_discardByte;
#pragma warning disable 0169
			static Delegate GetDiscardByteHandler ()
			{
				if (cb_discardByte == null)
					cb_discardByte = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DiscardByte);
				return cb_discardByte;
			}

			static void n_DiscardByte (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.DiscardByte ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack.LookAhead']/method[@name='discardByte' and count(parameter)=0]"
			[Register ("discardByte", "()V", "GetDiscardByteHandler")]
			public virtual unsafe void DiscardByte ()
			{
				const string __id = "discardByte.()V";
				try {
					// There is no return value to convert. A Java exception thrown by discardByte
					// surfaces here as a managed exception.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			static Delegate? cb_discardNext3AndMarkStart;
#pragma warning disable 0169
			static Delegate GetDiscardNext3AndMarkStartHandler ()
			{
				if (cb_discardNext3AndMarkStart == null)
					cb_discardNext3AndMarkStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DiscardNext3AndMarkStart);
				return cb_discardNext3AndMarkStart;
			}

			static void n_DiscardNext3AndMarkStart (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.DiscardNext3AndMarkStart ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack.LookAhead']/method[@name='discardNext3AndMarkStart' and count(parameter)=0]"
			[Register ("discardNext3AndMarkStart", "()V", "GetDiscardNext3AndMarkStartHandler")]
			public virtual unsafe void DiscardNext3AndMarkStart ()
			{
				const string __id = "discardNext3AndMarkStart.()V";
				try {
					// Forwards to Java discardNext3AndMarkStart on this LookAhead. Virtual
					// dispatch honours Java subclass overrides.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			static Delegate? cb_fillBuffer;
#pragma warning disable 0169
			static Delegate GetFillBufferHandler ()
			{
				if (cb_fillBuffer == null)
					cb_fillBuffer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FillBuffer);
				return cb_fillBuffer;
			}

			static void n_FillBuffer (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.FillBuffer ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack.LookAhead']/method[@name='fillBuffer' and count(parameter)=0]"
			[Register ("fillBuffer", "()V", "GetFillBufferHandler")]
			public virtual unsafe void FillBuffer ()
			{
				const string __id = "fillBuffer.()V";
				try {
					// Forwards to Java fillBuffer. Any change to LookAhead state stays on the Java
					// object.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			static Delegate? cb_nextThreeEquals000or001orEof_Z;
#pragma warning disable 0169
			static Delegate GetNextThreeEquals000or001orEof_ZHandler ()
			{
				if (cb_nextThreeEquals000or001orEof_Z == null)
					cb_nextThreeEquals000or001orEof_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_NextThreeEquals000or001orEof_Z);
				return cb_nextThreeEquals000or001orEof_Z;
			}

			/// <summary>
			/// Passes the jboolean from Java unchanged to the possibly overridden managed method
			/// and sends its bool back as the JNI return value.
			/// </summary>
			static bool n_NextThreeEquals000or001orEof_Z (IntPtr jnienv, IntPtr native__this, bool tripleZeroIsEndOfSequence)
			{
				global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.NextThreeEquals000or001orEof (tripleZeroIsEndOfSequence);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack.LookAhead']/method[@name='nextThreeEquals000or001orEof' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("nextThreeEquals000or001orEof", "(Z)Z", "GetNextThreeEquals000or001orEof_ZHandler")]
			public virtual unsafe bool NextThreeEquals000or001orEof (bool tripleZeroIsEndOfSequence)
			{
				const string __id = "nextThreeEquals000or001orEof.(Z)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (tripleZeroIsEndOfSequence);
					// The flag goes to Java unchanged, and the boolean result is returned with no
					// further conversion.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
				}
			}

			static Delegate? cb_nextThreeEquals001;
#pragma warning disable 0169
			static Delegate GetNextThreeEquals001Handler ()
			{
				if (cb_nextThreeEquals001 == null)
					cb_nextThreeEquals001 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_NextThreeEquals001);
				return cb_nextThreeEquals001;
			}

			static bool n_NextThreeEquals001 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack.LookAhead> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.NextThreeEquals001 ();
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack.LookAhead']/method[@name='nextThreeEquals001' and count(parameter)=0]"
			[Register ("nextThreeEquals001", "()Z", "GetNextThreeEquals001Handler")]
			public virtual unsafe bool NextThreeEquals001 ()
			{
				const string __id = "nextThreeEquals001.()Z";
				try {
					// Returns the Java boolean directly. Nothing is cached, so each call asks the
					// Java object again.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

	}
}
