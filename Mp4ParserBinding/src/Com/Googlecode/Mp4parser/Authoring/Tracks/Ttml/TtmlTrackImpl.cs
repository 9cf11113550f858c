/*
 * Makes a Java TTML subtitle track class usable from .NET on Android by forwarding each managed
 * member to the Java method with the same name and signature over JNI. Calls go in two directions.
 * Managed getters and methods call into the Java object through the shared _members table. The
 * static n_ callbacks, handed out through delegates cached in the cb_ fields, let Java code call
 * back into managed overrides on a subclass. Each callback finds the managed peer for Java's this
 * without taking ownership of its reference, converts arguments and results between JNI handles
 * and managed types, and returns new local references to Java.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']"
	[Register ("com/googlecode/mp4parser/authoring/tracks/ttml/TtmlTrackImpl", DoNotGenerateAcw=true)]
	public class TtmlTrackImpl : AbstractTrack {
		/// <summary>
		/// The new modifier hides the base class's value, so code asking this type for its class
		/// reference gets the handle of this Java class rather than the parent track's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Base-class invocation helpers read this table, so method lookups resolve against
			// this Java class and not against the parent track's class.
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns the same Java class handle as class_ref, taken from the shared member table.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Returns the managed type passed to the member table at its construction at the end
			// of the class, which is TtmlTrackImpl.
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Binds a wrapper to an already existing Java object; transfer says whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected TtmlTrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each cb_ field stays null until its Get...Handler method first runs, then holds the one
		/// delegate reused for every later request.
		/// </summary>
		static Delegate cb_getHandler;
		static Delegate cb_getSampleDescriptionBox;
#pragma warning disable 0169
		/// <summary>
		/// This method is named as the connector in the Register attribute on the Handler getter,
		/// so Java's getHandler can be routed to a managed override.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Looks up the managed peer with DoNotTransfer so Java keeps its reference to this, reads
		/// Handler (a subclass override if there is one), and returns it to Java as a new string
		/// reference.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		/// <summary>
		/// Builds and caches the delegate Java uses to reach a managed override of
		/// SampleDescriptionBox.
		/// </summary>
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		/// <summary>
		/// Hands Java a new local reference to the Java object behind the returned box.
		/// </summary>
		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}

		static Delegate cb_getSamples;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate Java uses to reach a managed override of Samples.
		/// </summary>
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
			return cb_getSamples;
		}

		/// <summary>
		/// Converts whatever IList the property returns into a java.util.List handle, so Java gets
		/// a list it can use even when an override returns a plain managed list.
		/// </summary>
		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		static Delegate cb_getTrackMetaData;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate Java uses to reach a managed override of TrackMetaData.
		/// </summary>
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		/// <summary>
		/// Returns a new local reference to the metadata object's Java peer.
		/// </summary>
		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Close returns nothing, so its delegate is an Action that takes only the environment and
		/// this handles.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Forwards Java's close() into the managed Close, so a subclass override runs when Java
		/// closes the track.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static Delegate cb_extractLanguage_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate Java uses to reach a managed override of ExtractLanguage.
		/// </summary>
		static Delegate GetExtractLanguage_Ljava_util_List_Handler ()
		{
			if (cb_extractLanguage_Ljava_util_List_ == null)
				cb_extractLanguage_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ExtractLanguage_Ljava_util_List_);
			return cb_extractLanguage_Ljava_util_List_;
		}

		/// <summary>
		/// The incoming java.util.List is wrapped without taking ownership, so Java stays
		/// responsible for releasing native_ttmls.
		/// </summary>
		static void n_ExtractLanguage_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ttmls)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Org.W3c.Dom.IDocument>? ttmls = JavaList<global::Org.W3c.Dom.IDocument>.FromJniHandle (native_ttmls, JniHandleOwnership.DoNotTransfer)!;
			__this.ExtractLanguage (ttmls);
		}
#pragma warning restore 0169

		static Delegate cb_extractMimeTypes_Lorg_w3c_dom_Document_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate Java uses to reach a managed override of
		/// ExtractMimeTypes.
		/// </summary>
		static Delegate GetExtractMimeTypes_Lorg_w3c_dom_Document_Handler ()
		{
			if (cb_extractMimeTypes_Lorg_w3c_dom_Document_ == null)
				cb_extractMimeTypes_Lorg_w3c_dom_Document_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ExtractMimeTypes_Lorg_w3c_dom_Document_);
			return cb_extractMimeTypes_Lorg_w3c_dom_Document_;
		}

		/// <summary>
		/// native_ttml may be a null reference, in which case ttml is null; the managed result list
		/// goes back to Java as a java.util.List local reference.
		/// </summary>
		static IntPtr n_ExtractMimeTypes_Lorg_w3c_dom_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ttml)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IDocument? ttml = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native_ttml, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.ExtractMimeTypes (ttml));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_firstTimestamp_Lorg_w3c_dom_Document_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate Java uses to reach a managed override of FirstTimestamp.
		/// </summary>
		static Delegate GetFirstTimestamp_Lorg_w3c_dom_Document_Handler ()
		{
			if (cb_firstTimestamp_Lorg_w3c_dom_Document_ == null)
				cb_firstTimestamp_Lorg_w3c_dom_Document_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_FirstTimestamp_Lorg_w3c_dom_Document_);
			return cb_firstTimestamp_Lorg_w3c_dom_Document_;
		}

		/// <summary>
		/// A long result is a JNI primitive, so it goes back to Java as is with no handle
		/// conversion.
		/// </summary>
		static long n_FirstTimestamp_Lorg_w3c_dom_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_document)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IDocument? document = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native_document, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.FirstTimestamp (document);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/constructor[@name='TtmlTrackImpl' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;org.w3c.dom.Document&gt;']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/List;)V", "")]
		public unsafe TtmlTrackImpl (string? name, global::System.Collections.Generic.IList<global::Org.W3c.Dom.IDocument>? ttmls) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this wrapper, so
			// creating a second one would leave two Java objects for one managed object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Ljava/lang/String;Ljava/util/List;)V";
			// Both arguments become local JNI references, and the finally block releases them
			// whether or not construction throws.
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_ttmls = JavaList<global::Org.W3c.Dom.IDocument>.ToLocalJniHandle (ttmls);
			try {
				// The order of the two stack-allocated arguments must match the signature string:
				// the String name first, then the List of documents.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_ttmls);
				// Creation is split so SetHandle can bind this wrapper to the new Java object
				// between the two steps; passing GetType() lets a managed subclass be created with
				// its own type.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Released even on failure, because local references pile up in the current JNI
				// frame until it is freed.
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_ttmls);
				// Keeps ttmls reachable until the Java constructor has returned, since
				// native_ttmls was built from it.
				GC.KeepAlive (ttmls);
			}
		}

		static Delegate cb_lastTimestamp_Lorg_w3c_dom_Document_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate Java uses to reach a managed override of LastTimestamp.
		/// </summary>
		static Delegate GetLastTimestamp_Lorg_w3c_dom_Document_Handler ()
		{
			if (cb_lastTimestamp_Lorg_w3c_dom_Document_ == null)
				cb_lastTimestamp_Lorg_w3c_dom_Document_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_LastTimestamp_Lorg_w3c_dom_Document_);
			return cb_lastTimestamp_Lorg_w3c_dom_Document_;
		}

		/// <summary>
		/// Same pattern as firstTimestamp: the document handle is wrapped without ownership and the
		/// long result is returned directly.
		/// </summary>
		static long n_LastTimestamp_Lorg_w3c_dom_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_document)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IDocument? document = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native_document, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.LastTimestamp (document);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_getSampleDurations;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate Java uses to reach a managed override of
		/// GetSampleDurations.
		/// </summary>
		static Delegate GetGetSampleDurationsHandler ()
		{
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		/// <summary>
		/// Turns the managed long[] result into a new Java long array reference for the caller.
		/// </summary>
		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='getHandler' and count(parameter)=0]"
		public override unsafe string Handler {
			// The third Register argument names the connector method that lets a Java-side call
			// reach a managed override of this getter.
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				const string __id = "getHandler.()Ljava/lang/String;";
				try {
					// getHandler takes no arguments, so null is passed; TransferLocalRef lets
					// GetString release the returned local reference after reading it.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox? SampleDescriptionBox {
			// The property is nullable because the Java method can return null, which GetObject
			// maps to a null box.
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
				try {
					// The call is virtual, so a Java subclass's getSampleDescriptionBox would be
					// the one that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='getSamples' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample>? Samples {
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				const string __id = "getSamples.()Ljava/util/List;";
				try {
					// The returned java.util.List local reference is handed to FromJniHandle,
					// which takes over its ownership.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='getTrackMetaData' and count(parameter)=0]"
		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData? TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				const string __id = "getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;";
				try {
					// Returns the track's metadata object through its managed peer, or null if
					// Java returns null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			// Java's close takes no arguments and returns void, hence the ()V signature and no
			// argument array.
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='extractImages' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Document']]"
		[Register ("extractImages", "(Lorg/w3c/dom/Document;)Ljava/util/List;", "")]
		protected static unsafe global::System.Collections.Generic.IList<byte[]>? ExtractImages (global::Org.W3c.Dom.IDocument? ttml)
		{
			// Static and with an empty connector, so Java cannot route this call to a managed
			// override; it needs no track instance.
			const string __id = "extractImages.(Lorg/w3c/dom/Document;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface is cast to Java.Lang.Object to get at its Handle; a null document
				// is sent to Java as a null reference.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) ttml) == null ? IntPtr.Zero : ((global::Java.Lang.Object) ttml).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The Java List of byte arrays is wrapped as a managed IList whose items are
				// byte[].
				return JavaList<byte[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps ttml alive until the Java call has finished, because only its raw handle
				// was passed.
				GC.KeepAlive (ttml);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='extractLanguage' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;org.w3c.dom.Document&gt;']]"
		[Register ("extractLanguage", "(Ljava/util/List;)V", "GetExtractLanguage_Ljava_util_List_Handler")]
		protected virtual unsafe void ExtractLanguage (global::System.Collections.Generic.IList<global::Org.W3c.Dom.IDocument>? ttmls)
		{
			// This method is virtual and has a connector, so a managed subclass can override it
			// and Java calls will reach that override.
			const string __id = "extractLanguage.(Ljava/util/List;)V";
			// Unlike single-document arguments, the managed list must first be turned into a Java
			// list, which produces a local reference that has to be released afterwards.
			IntPtr native_ttmls = JavaList<global::Org.W3c.Dom.IDocument>.ToLocalJniHandle (ttmls);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ttmls);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the list reference created above and keeps ttmls alive until this
				// point.
				JNIEnv.DeleteLocalRef (native_ttmls);
				GC.KeepAlive (ttmls);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='extractMimeTypes' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Document']]"
		[Register ("extractMimeTypes", "(Lorg/w3c/dom/Document;)Ljava/util/List;", "GetExtractMimeTypes_Lorg_w3c_dom_Document_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<string>? ExtractMimeTypes (global::Org.W3c.Dom.IDocument? ttml)
		{
			const string __id = "extractMimeTypes.(Lorg/w3c/dom/Document;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) ttml) == null ? IntPtr.Zero : ((global::Java.Lang.Object) ttml).Handle);
				// The result is an object reference to a Java List of strings, wrapped below as a
				// managed IList of string.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (ttml);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='firstTimestamp' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Document']]"
		[Register ("firstTimestamp", "(Lorg/w3c/dom/Document;)J", "GetFirstTimestamp_Lorg_w3c_dom_Document_Handler")]
		protected virtual unsafe long FirstTimestamp (global::Org.W3c.Dom.IDocument? document)
		{
			const string __id = "firstTimestamp.(Lorg/w3c/dom/Document;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) document) == null ? IntPtr.Zero : ((global::Java.Lang.Object) document).Handle);
				// InvokeVirtualInt64Method returns the Java long directly, so there is no handle
				// to release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (document);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='getLanguage' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Document']]"
		[Register ("getLanguage", "(Lorg/w3c/dom/Document;)Ljava/lang/String;", "")]
		public static unsafe string? GetLanguage (global::Org.W3c.Dom.IDocument? document)
		{
			// Static and public, with an empty connector, so it cannot be overridden from Java;
			// the language comes back as a managed string or null.
			const string __id = "getLanguage.(Lorg/w3c/dom/Document;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) document) == null ? IntPtr.Zero : ((global::Java.Lang.Object) document).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef lets GetString release the Java string reference once it has
				// been read.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (document);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='getSampleDurations' and count(parameter)=0]"
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			const string __id = "getSampleDurations.()[J";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java long[] comes back as an object reference; GetArray turns it into a
				// managed long[] of element type long.
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='lastTimestamp' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Document']]"
		[Register ("lastTimestamp", "(Lorg/w3c/dom/Document;)J", "GetLastTimestamp_Lorg_w3c_dom_Document_Handler")]
		protected virtual unsafe long LastTimestamp (global::Org.W3c.Dom.IDocument? document)
		{
			// The "(Lorg/w3c/dom/Document;)J" signature means one Document argument and a long
			// result; it must match the Java method exactly or the lookup fails.
			const string __id = "lastTimestamp.(Lorg/w3c/dom/Document;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) document) == null ? IntPtr.Zero : ((global::Java.Lang.Object) document).Handle);
				// Virtual dispatch, so a Java subclass's or managed override's lastTimestamp is
				// the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (document);
			}
		}

		/// <summary>
		/// One table per class that pairs the Java class name with the managed type; every member
		/// above looks up its method by name and signature strings through this table, so the class
		/// path here must match the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/ttml/TtmlTrackImpl", typeof (TtmlTrackImpl));
	}
}
