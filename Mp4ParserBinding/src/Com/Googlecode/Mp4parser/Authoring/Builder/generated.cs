/*
 * Exposes a Java MP4 builder class to managed code over JNI. In each managed method, the arguments
 * are packed into a stack array of JNI values, and the Java method with the same name and
 * descriptor is called through the shared static _members table. Any returned reference is then
 * wrapped in a managed object. Calls from Java to managed code go through the static handler and
 * n_ pairs: the handler named in a Register attribute supplies a cached delegate, and the n_
 * method rewraps the raw handles and calls the managed virtual method, so a managed subclass's
 * override runs. Build takes a Movie and returns a container, and the protected Create and
 * PutSamples hooks share the same track, movie, per-track chunk map and sample table box
 * parameters. An instance needs a Java handle from one of the constructors before any instance
 * method is called.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Builder {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/builder/DefaultMp4Builder", DoNotGenerateAcw=true)]
	public class DefaultMp4Builder : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.Builder.IMp4Builder {
		/// <summary>
		/// JNI handle of the Java class, read from the peer type held by _members; the handle
		/// belongs to _members, so callers must use it without deleting it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Java.Interop uses this table to resolve method IDs for this instance; returning the
		/// static _members ties every call in this class to the Java class registered on the last
		/// line.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the runtime compare against the instance's real
		/// type to choose between a virtual and a non-virtual call, so a managed subclass override
		/// that calls base reaches this Java implementation instead of looping back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered with _members, which is typeof(DefaultMp4Builder) as given
		/// in its initializer.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, for example when GetObject builds a
		/// DefaultMp4Builder for a handle; transfer says whether this wrapper takes ownership of
		/// that reference or leaves it with the caller.
		/// </summary>
		protected DefaultMp4Builder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

	
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/constructor[@name='DefaultMp4Builder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DefaultMp4Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle can already be set when the Java side created the object first and the
			// runtime activated this managed peer for it; creating a second Java instance here
			// would leave the first without a peer, so the constructor stops.
			if (Handle != IntPtr.Zero)
				return;

			// The finally block is empty because the no-argument constructor has no argument
			// wrappers to keep alive.
			try {
				// GetType() is passed instead of the declared type, so for a managed subclass the
				// Java class of that subclass is instantiated, which is what lets Java calls reach
				// its overrides; "()V" selects the Java constructor that takes nothing and returns
				// void.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef makes this wrapper take over the new local reference, and this
				// must happen before FinishCreateInstance, which needs this instance's Handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object; instance methods must not be
				// used before this returns.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[Register ("build", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Container;", "GetBuild_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IContainer Build (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Passes movie as the single JNI argument and calls Java build as a virtual call, so a
			// Java-side override is honoured; the result returns as an IContainer wrapper.
			try {
				// The array lives on the stack for this call only, and its length must equal the
				// parameter count in the descriptor, one here.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null movie goes across as IntPtr.Zero, which Java receives as null; otherwise
				// the wrapper's existing handle is passed and no new reference is created.
				__args [0] = new JniArgumentValue (movie == null ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				// The key is the method name, a dot, then the JNI descriptor, under which _members
				// looks up and caches the method ID; it must match the Java signature exactly or
				// the lookup fails at call time.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Container;", this, __args);
				// TransferLocalRef gives the returned local reference to the new wrapper, which
				// then owns and releases it; with DoNotTransfer every call would leave a local
				// reference behind.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps movie's wrapper reachable until the Java call has finished with its raw
				// handle, so a finalizer cannot release the Java object mid-call.
				GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of build; it stays null until the first request and
		/// is then reused.
		/// </summary>
		static Delegate cb_build_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this by the name given in the Register attribute when it registers
		/// natives for the Java class of a managed subclass overriding Build; warning 0169 is
		/// disabled because only that lookup reaches these members.
		/// </summary>
		static Delegate GetBuild_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// Created on first use only. The PPL_L marshal type describes two pointer arguments
			// (JNI env and this), one reference argument and a reference result, matching
			// n_Build's three IntPtr inputs and IntPtr output.
			if (cb_build_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_build_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_build_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Entry point when Java calls build on an object whose managed peer overrides it; every
		/// argument arrives as a raw JNI handle.
		/// </summary>
		static IntPtr n_Build_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			// DoNotTransfer because these references belong to the JNI call frame and Java frees
			// them on return, so the wrappers must not delete them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The trailing ! only quiets nullable analysis; there is no runtime null check on the
			// incoming movie.
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer)!;
			// Build is virtual, so this dispatches to the managed override; ToLocalJniHandle makes
			// a new local reference, which Java takes as the return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createCtts' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.coremedia.iso.boxes.SampleTableBox']]"
		[Register ("createCtts", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", "GetCreateCtts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler")]
		protected virtual unsafe void CreateCtts (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Coremedia.Iso.Boxes.SampleTableBox stbl)
		{
			// Sends track and stbl to Java createCtts as a virtual call that returns nothing, so
			// nothing needs to be wrapped afterwards.
			try {
				// Two slots, one for each parameter in the descriptor, in the same order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// track is typed as an interface, so the cast requires the object to derive from
				// Java.Lang.Object; any other ITrack implementation throws InvalidCastException
				// here before Java is reached.
				__args [0] = new JniArgumentValue (track == null ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue (stbl == null ? IntPtr.Zero : ((global::Java.Lang.Object) stbl).Handle);
				// The void variant leaves no local reference to take over, unlike the
				// object-returning calls in this class.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createCtts.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", this, __args);
			} finally {
				// Both wrappers are kept alive until the call returns, because only their raw
				// handles were put in the argument array.
				GC.KeepAlive (track);
				GC.KeepAlive (stbl);
			}
		}

		/// <summary>
		/// Cache for the createCtts delegate, filled by the handler below on first use.
		/// </summary>
		static Delegate cb_createCtts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateCtts's Register attribute and used only when a managed subclass overrides
		/// CreateCtts.
		/// </summary>
		static Delegate GetCreateCtts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler ()
		{
			// PPLL_V: JNI env and this, then two references, and no return value, matching the
			// n_CreateCtts signature.
			if (cb_createCtts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ == null)
				cb_createCtts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CreateCtts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_);
			return cb_createCtts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
		}

		/// <summary>
		/// Called from Java with the receiver and the two argument handles; being void, it has no
		/// reference to hand back.
		/// </summary>
		static void n_CreateCtts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_stbl)
		{
			// Looks up or creates the managed peer for the Java receiver without taking ownership
			// of the frame's reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			var stbl = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (native_stbl, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch sends this to the subclass's CreateCtts override.
			__this.CreateCtts (track, stbl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createEdts' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[Register ("createEdts", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateEdts (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Calls Java createEdts with a track and a movie and returns the resulting box through
			// the IBox interface wrapper.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (track == null ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue (movie == null ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				// The descriptor's return type is the Box interface, which is why the managed
				// result is IBox and not a concrete class.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createEdts.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", this, __args);
				// The wrapper owns the returned local reference from now on.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments stay reachable until Java is done with their handles.
				GC.KeepAlive (track);
				GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for createEdts, null until first requested.
		/// </summary>
		static Delegate cb_createEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the JNI-registrable delegate for overrides of CreateEdts; the runtime reaches
		/// it by the name in the Register attribute.
		/// </summary>
		static Delegate GetCreateEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// PPLL_L: two reference arguments after env and this, and a reference result, matching
			// n_CreateEdts.
			if (cb_createEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed path for createEdts; the two argument handles are wrapped before the
		/// override is called.
		/// </summary>
		static IntPtr n_CreateEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer)!;
			// The override's IBox is turned into a new local reference for Java to receive as the
			// method result.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateEdts (track, movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createFileTypeBox' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[Register ("createFileTypeBox", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/FileTypeBox;", "GetCreateFileTypeBox_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.FileTypeBox CreateFileTypeBox (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Calls Java createFileTypeBox with the movie; the result is wrapped as the concrete
			// FileTypeBox class named in the descriptor.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (movie == null ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createFileTypeBox.(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/FileTypeBox;", this, __args);
				// Unlike the IBox results elsewhere, GetObject here builds a FileTypeBox class
				// wrapper, matching the concrete return type in the descriptor.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds movie's wrapper until the call completes.
				GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Cached delegate for createFileTypeBox callbacks.
		/// </summary>
		static Delegate cb_createFileTypeBox_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Consulted only during native registration for a subclass that overrides
		/// CreateFileTypeBox.
		/// </summary>
		static Delegate GetCreateFileTypeBox_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// Same PPL_L shape as build: one reference argument and a reference result.
			if (cb_createFileTypeBox_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createFileTypeBox_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateFileTypeBox_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createFileTypeBox_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Receives Java's call to createFileTypeBox and forwards it to the managed override.
		/// </summary>
		static IntPtr n_CreateFileTypeBox_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer)!;
			// The returned FileTypeBox is passed back as a fresh local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateFileTypeBox (movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createMovieBox' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='java.util.Map&lt;com.googlecode.mp4parser.authoring.Track, int[]>']]"
		[Register ("createMovieBox", "(Lcom/googlecode/mp4parser/authoring/Movie;Ljava/util/Map;)Lcom/coremedia/iso/boxes/MovieBox;", "GetCreateMovieBox_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.MovieBox CreateMovieBox (global::Com.Googlecode.Mp4parser.Authoring.Movie movie, global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]> chunks)
		{
			// The dictionary is turned into a local reference to a java.util.Map before the try
			// block, so if that conversion throws there is nothing to delete; per the metadata,
			// keys are tracks and values are int arrays.
			IntPtr native_chunks = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]>.ToLocalJniHandle (chunks);
			// Calls Java createMovieBox with the movie and the chunk map and wraps the returned
			// MovieBox.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (movie == null ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				// The map is passed by the local reference created above, not by a wrapper handle,
				// which is why it has its own cleanup in finally.
				__args [1] = new JniArgumentValue (native_chunks);
				// The descriptor shows java.util.Map, since Java generics are erased and the key
				// and value types are not checked on this call.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createMovieBox.(Lcom/googlecode/mp4parser/authoring/Movie;Ljava/util/Map;)Lcom/coremedia/iso/boxes/MovieBox;", this, __args);
				// The result becomes a MovieBox wrapper that owns the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MovieBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This method created that local reference and therefore deletes it; without this,
				// each call would use up a slot of the limited local reference table.
				JNIEnv.DeleteLocalRef (native_chunks);
				// movie and the managed chunks dictionary are both kept alive for the whole Java
				// call.
				GC.KeepAlive (movie);
				GC.KeepAlive (chunks);
			}
		}

		/// <summary>
		/// Delegate cache for createMovieBox.
		/// </summary>
		static Delegate cb_createMovieBox_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Hands out the delegate for a managed subclass that overrides CreateMovieBox.
		/// </summary>
		static Delegate GetCreateMovieBox_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Handler ()
		{
			// PPLL_L: the movie and map references as arguments, and a reference result.
			if (cb_createMovieBox_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_ == null)
				cb_createMovieBox_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateMovieBox_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_);
			return cb_createMovieBox_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_;
		}

		/// <summary>
		/// Java entry point for createMovieBox; the map arrives as a raw java.util.Map handle.
		/// </summary>
		static IntPtr n_CreateMovieBox_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie, IntPtr native_chunks)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java map as an IDictionary for the override, without taking the frame's
			// reference.
			var chunks = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]>.FromJniHandle (native_chunks, JniHandleOwnership.DoNotTransfer)!;
			// The MovieBox from the override goes back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMovieBox (movie, chunks));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createSdtp' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.coremedia.iso.boxes.SampleTableBox']]"
		[Register ("createSdtp", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", "GetCreateSdtp_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler")]
		protected virtual unsafe void CreateSdtp (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Coremedia.Iso.Boxes.SampleTableBox stbl)
		{
			// Forwards track and stbl to Java createSdtp as a void call.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (track == null ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue (stbl == null ? IntPtr.Zero : ((global::Java.Lang.Object) stbl).Handle);
				// Virtual invocation, so a Java subclass's createSdtp would run instead of this
				// class's.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createSdtp.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", this, __args);
			} finally {
				// Both wrappers stay reachable until Java returns.
				GC.KeepAlive (track);
				GC.KeepAlive (stbl);
			}
		}

		/// <summary>
		/// Cache for the createSdtp callback delegate.
		/// </summary>
		static Delegate cb_createSdtp_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name only when CreateSdtp is overridden in managed code.
		/// </summary>
		static Delegate GetCreateSdtp_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler ()
		{
			// PPLL_V shape: two reference arguments, no result.
			if (cb_createSdtp_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ == null)
				cb_createSdtp_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CreateSdtp_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_);
			return cb_createSdtp_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
		}

		/// <summary>
		/// Java-to-managed path for createSdtp.
		/// </summary>
		static void n_CreateSdtp_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_stbl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			var stbl = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (native_stbl, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the managed override; nothing is returned to Java.
			__this.CreateSdtp (track, stbl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createStbl' and count(parameter)=3 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[3][@type='java.util.Map&lt;com.googlecode.mp4parser.authoring.Track, int[]>']]"
		[Register ("createStbl", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;Ljava/util/Map;)Lcom/coremedia/iso/boxes/Box;", "GetCreateStbl_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateStbl (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Googlecode.Mp4parser.Authoring.Movie movie, global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]> chunks)
		{
			// Converts chunks to a java.util.Map local reference first; the finally block below
			// deletes it.
			IntPtr native_chunks = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]>.ToLocalJniHandle (chunks);
			try {
				// Three slots whose order must follow the descriptor: track, then movie, then the
				// map.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (track == null ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue (movie == null ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				// The third slot holds the map's local reference directly.
				__args [2] = new JniArgumentValue (native_chunks);
				// Virtual call to Java createStbl, whose result is typed as the Box interface.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createStbl.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;Ljava/util/Map;)Lcom/coremedia/iso/boxes/Box;", this, __args);
				// The IBox wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the map reference this method created, even if the Java call threw.
				JNIEnv.DeleteLocalRef (native_chunks);
				// The three managed arguments are kept alive until the call finishes.
				GC.KeepAlive (track);
				GC.KeepAlive (movie);
				GC.KeepAlive (chunks);
			}
		}

		/// <summary>
		/// Delegate cache for createStbl.
		/// </summary>
		static Delegate cb_createStbl_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Returned to the runtime when it registers natives for an override of CreateStbl.
		/// </summary>
		static Delegate GetCreateStbl_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Handler ()
		{
			// PPLLL_L: three reference arguments after env and this, and a reference result.
			if (cb_createStbl_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_ == null)
				cb_createStbl_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreateStbl_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_);
			return cb_createStbl_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_;
		}

		/// <summary>
		/// Receives the three argument handles from Java and rewraps each before dispatching.
		/// </summary>
		static IntPtr n_CreateStbl_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_movie, IntPtr native_chunks)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer)!;
			// The map handle becomes an IDictionary wrapper; its reference still belongs to the
			// JNI frame.
			var chunks = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]>.FromJniHandle (native_chunks, JniHandleOwnership.DoNotTransfer)!;
			// The override's IBox goes back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateStbl (track, movie, chunks));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createStco' and count(parameter)=4 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[3][@type='java.util.Map&lt;com.googlecode.mp4parser.authoring.Track, int[]>'] and parameter[4][@type='com.coremedia.iso.boxes.SampleTableBox']]"
		[Register ("createStco", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;Ljava/util/Map;Lcom/coremedia/iso/boxes/SampleTableBox;)V", "GetCreateStco_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_Handler")]
		protected virtual unsafe void CreateStco (global::Com.Googlecode.Mp4parser.Authoring.ITrack targetTrack, global::Com.Googlecode.Mp4parser.Authoring.Movie movie, global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]> chunks, global::Com.Coremedia.Iso.Boxes.SampleTableBox stbl)
		{
			// Same map conversion as the other chunk-taking methods, done before the try so the
			// finally only deletes a reference that exists.
			IntPtr native_chunks = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]>.ToLocalJniHandle (chunks);
			try {
				// Four slots: target track, movie, chunk map, sample table box, in descriptor
				// order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The parameter name targetTrack exists only on the managed side; JNI matches
				// arguments by position alone.
				__args [0] = new JniArgumentValue (targetTrack == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetTrack).Handle);
				__args [1] = new JniArgumentValue (movie == null ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				// The map goes in the third slot, between movie and stbl, as in the descriptor.
				__args [2] = new JniArgumentValue (native_chunks);
				// A null stbl is sent to Java as null.
				__args [3] = new JniArgumentValue (stbl == null ? IntPtr.Zero : ((global::Java.Lang.Object) stbl).Handle);
				// Void virtual call to Java createStco; it returns nothing, so there is no result
				// to wrap.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createStco.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;Ljava/util/Map;Lcom/coremedia/iso/boxes/SampleTableBox;)V", this, __args);
			} finally {
				// The map reference is released whether or not Java threw.
				JNIEnv.DeleteLocalRef (native_chunks);
				// Each of the four managed arguments is held until the call returns.
				GC.KeepAlive (targetTrack);
				GC.KeepAlive (movie);
				GC.KeepAlive (chunks);
				GC.KeepAlive (stbl);
			}
		}

		/// <summary>
		/// Delegate cache for createStco, the only four-argument callback in this class.
		/// </summary>
		static Delegate cb_createStco_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies that delegate when a managed subclass overrides CreateStco.
		/// </summary>
		static Delegate GetCreateStco_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_Handler ()
		{
			// PPLLLL_V: four reference arguments and a void result.
			if (cb_createStco_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_ == null)
				cb_createStco_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_CreateStco_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_);
			return cb_createStco_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_;
		}

		/// <summary>
		/// Java entry point for createStco with four raw argument handles.
		/// </summary>
		static void n_CreateStco_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_targetTrack, IntPtr native_movie, IntPtr native_chunks, IntPtr native_stbl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var targetTrack = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_targetTrack, JniHandleOwnership.DoNotTransfer)!;
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer)!;
			// The map arrives as a Java handle and is wrapped without taking ownership.
			var chunks = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]>.FromJniHandle (native_chunks, JniHandleOwnership.DoNotTransfer)!;
			var stbl = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (native_stbl, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the managed override with the arguments in the same order Java passed
			// them.
			__this.CreateStco (targetTrack, movie, chunks, stbl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createStsc' and count(parameter)=3 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='java.util.Map&lt;com.googlecode.mp4parser.authoring.Track, int[]>'] and parameter[3][@type='com.coremedia.iso.boxes.SampleTableBox']]"
		[Register ("createStsc", "(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/Map;Lcom/coremedia/iso/boxes/SampleTableBox;)V", "GetCreateStsc_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_Handler")]
		protected virtual unsafe void CreateStsc (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]> chunks, global::Com.Coremedia.Iso.Boxes.SampleTableBox stbl)
		{
			// The map for createStsc is converted up front and released in finally.
			IntPtr native_chunks = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]>.ToLocalJniHandle (chunks);
			try {
				// Three slots: track, map, sample table box.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (track == null ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// Here the map is the second argument, unlike createStbl and createTrackBox where
				// it is third; the slot order must follow this method's own descriptor.
				__args [1] = new JniArgumentValue (native_chunks);
				__args [2] = new JniArgumentValue (stbl == null ? IntPtr.Zero : ((global::Java.Lang.Object) stbl).Handle);
				// Void virtual call to Java createStsc.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createStsc.(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/Map;Lcom/coremedia/iso/boxes/SampleTableBox;)V", this, __args);
			} finally {
				// Deletes the local map reference created above.
				JNIEnv.DeleteLocalRef (native_chunks);
				GC.KeepAlive (track);
				GC.KeepAlive (chunks);
				GC.KeepAlive (stbl);
			}
		}

		/// <summary>
		/// Cache for the createStsc delegate.
		/// </summary>
		static Delegate cb_createStsc_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_;
#pragma warning disable 0169
		/// <summary>
		/// Used by native registration for overrides of CreateStsc.
		/// </summary>
		static Delegate GetCreateStsc_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_Handler ()
		{
			// PPLLL_V: three reference arguments and no result.
			if (cb_createStsc_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_ == null)
				cb_createStsc_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_CreateStsc_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_);
			return cb_createStsc_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_;
		}

		/// <summary>
		/// Java-to-managed path for createStsc.
		/// </summary>
		static void n_CreateStsc_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_Map_Lcom_coremedia_iso_boxes_SampleTableBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_chunks, IntPtr native_stbl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			// The middle argument is the map, wrapped as an IDictionary.
			var chunks = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]>.FromJniHandle (native_chunks, JniHandleOwnership.DoNotTransfer)!;
			var stbl = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (native_stbl, JniHandleOwnership.DoNotTransfer)!;
			// Calls the override; Java receives no value back.
			__this.CreateStsc (track, chunks, stbl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createStsd' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.coremedia.iso.boxes.SampleTableBox']]"
		[Register ("createStsd", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", "GetCreateStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler")]
		protected virtual unsafe void CreateStsd (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Coremedia.Iso.Boxes.SampleTableBox stbl)
		{
			// Passes track and stbl to Java createStsd; the call returns void.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (track == null ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue (stbl == null ? IntPtr.Zero : ((global::Java.Lang.Object) stbl).Handle);
				// Resolved and cached under the name-plus-descriptor key, like every other call
				// here.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createStsd.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", this, __args);
			} finally {
				// Keeps both arguments alive until Java returns.
				GC.KeepAlive (track);
				GC.KeepAlive (stbl);
			}
		}

		/// <summary>
		/// Delegate cache for createStsd callbacks.
		/// </summary>
		static Delegate cb_createStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
#pragma warning disable 0169
		/// <summary>
		/// Handed to the runtime when CreateStsd is overridden.
		/// </summary>
		static Delegate GetCreateStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler ()
		{
			// PPLL_V: two references, void.
			if (cb_createStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ == null)
				cb_createStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CreateStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_);
			return cb_createStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
		}

		/// <summary>
		/// Java calls land here for subclasses overriding createStsd.
		/// </summary>
		static void n_CreateStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_stbl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			var stbl = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (native_stbl, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the managed override.
			__this.CreateStsd (track, stbl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createStss' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.coremedia.iso.boxes.SampleTableBox']]"
		[Register ("createStss", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", "GetCreateStss_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler")]
		protected virtual unsafe void CreateStss (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Coremedia.Iso.Boxes.SampleTableBox stbl)
		{
			// Void Java call to createStss with a track and a sample table box.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (track == null ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue (stbl == null ? IntPtr.Zero : ((global::Java.Lang.Object) stbl).Handle);
				// A Java exception thrown by the call surfaces in managed code, and the finally
				// block still runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createStss.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", this, __args);
			} finally {
				// Both wrappers are kept alive for the duration of the call.
				GC.KeepAlive (track);
				GC.KeepAlive (stbl);
			}
		}

		/// <summary>
		/// Cache for the createStss delegate.
		/// </summary>
		static Delegate cb_createStss_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
#pragma warning disable 0169
		/// <summary>
		/// Provides the native delegate for overrides of CreateStss.
		/// </summary>
		static Delegate GetCreateStss_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler ()
		{
			// PPLL_V marshal shape, created on first request.
			if (cb_createStss_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ == null)
				cb_createStss_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CreateStss_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_);
			return cb_createStss_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
		}

		/// <summary>
		/// Java-to-managed entry for createStss.
		/// </summary>
		static void n_CreateStss_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_stbl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			var stbl = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (native_stbl, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch reaches the managed override.
			__this.CreateStss (track, stbl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createStsz' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.coremedia.iso.boxes.SampleTableBox']]"
		[Register ("createStsz", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", "GetCreateStsz_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler")]
		protected virtual unsafe void CreateStsz (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Coremedia.Iso.Boxes.SampleTableBox stbl)
		{
			// Void Java call to createStsz, shaped like the other track-plus-stbl hooks.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (track == null ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue (stbl == null ? IntPtr.Zero : ((global::Java.Lang.Object) stbl).Handle);
				// Virtual call, keyed by name and descriptor.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createStsz.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", this, __args);
			} finally {
				// Argument wrappers stay alive until the call ends.
				GC.KeepAlive (track);
				GC.KeepAlive (stbl);
			}
		}

		/// <summary>
		/// Delegate cache for createStsz.
		/// </summary>
		static Delegate cb_createStsz_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
#pragma warning disable 0169
		/// <summary>
		/// Consulted only when a managed subclass overrides CreateStsz.
		/// </summary>
		static Delegate GetCreateStsz_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler ()
		{
			// PPLL_V: two reference arguments and a void result.
			if (cb_createStsz_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ == null)
				cb_createStsz_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CreateStsz_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_);
			return cb_createStsz_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
		}

		/// <summary>
		/// Java-to-managed entry for createStsz.
		/// </summary>
		static void n_CreateStsz_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_stbl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			var stbl = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (native_stbl, JniHandleOwnership.DoNotTransfer)!;
			// Hands the rewrapped arguments to the override.
			__this.CreateStsz (track, stbl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createStts' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.coremedia.iso.boxes.SampleTableBox']]"
		[Register ("createStts", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", "GetCreateStts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler")]
		protected virtual unsafe void CreateStts (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Coremedia.Iso.Boxes.SampleTableBox stbl)
		{
			// Void Java call to createStts with a track and a sample table box.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (track == null ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue (stbl == null ? IntPtr.Zero : ((global::Java.Lang.Object) stbl).Handle);
				// Virtual invocation through _members.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createStts.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", this, __args);
			} finally {
				// Both arguments are held until Java finishes.
				GC.KeepAlive (track);
				GC.KeepAlive (stbl);
			}
		}

		/// <summary>
		/// Cache for the createStts delegate.
		/// </summary>
		static Delegate cb_createStts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
#pragma warning disable 0169
		/// <summary>
		/// Used only to register an override of CreateStts with JNI.
		/// </summary>
		static Delegate GetCreateStts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler ()
		{
			// Same PPLL_V shape as the other two-argument void hooks.
			if (cb_createStts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ == null)
				cb_createStts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CreateStts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_);
			return cb_createStts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
		}

		/// <summary>
		/// Java-to-managed entry for createStts.
		/// </summary>
		static void n_CreateStts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_stbl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			var stbl = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (native_stbl, JniHandleOwnership.DoNotTransfer)!;
			// Calls the managed override.
			__this.CreateStts (track, stbl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createSubs' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.coremedia.iso.boxes.SampleTableBox']]"
		[Register ("createSubs", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", "GetCreateSubs_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler")]
		protected virtual unsafe void CreateSubs (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Coremedia.Iso.Boxes.SampleTableBox stbl)
		{
			// Void Java call to createSubs, the last of the track-plus-stbl hooks.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (track == null ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue (stbl == null ? IntPtr.Zero : ((global::Java.Lang.Object) stbl).Handle);
				// Virtual invocation keyed by the createSubs descriptor.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createSubs.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", this, __args);
			} finally {
				// Wrappers stay alive until Java returns.
				GC.KeepAlive (track);
				GC.KeepAlive (stbl);
			}
		}

		/// <summary>
		/// Delegate cache for createSubs.
		/// </summary>
		static Delegate cb_createSubs_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate when CreateSubs is overridden.
		/// </summary>
		static Delegate GetCreateSubs_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler ()
		{
			// PPLL_V: two references, no result.
			if (cb_createSubs_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ == null)
				cb_createSubs_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CreateSubs_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_);
			return cb_createSubs_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
		}

		/// <summary>
		/// Java-to-managed entry for createSubs.
		/// </summary>
		static void n_CreateSubs_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_stbl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			var stbl = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (native_stbl, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the managed override.
			__this.CreateSubs (track, stbl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createTrackBox' and count(parameter)=3 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[3][@type='java.util.Map&lt;com.googlecode.mp4parser.authoring.Track, int[]>']]"
		[Register ("createTrackBox", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;Ljava/util/Map;)Lcom/coremedia/iso/boxes/TrackBox;", "GetCreateTrackBox_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.TrackBox CreateTrackBox (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Googlecode.Mp4parser.Authoring.Movie movie, global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]> chunks)
		{
			// Converts chunks to a Java map before calling Java createTrackBox; the reference is
			// deleted in finally.
			IntPtr native_chunks = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]>.ToLocalJniHandle (chunks);
			try {
				// Three slots: track, movie, map, matching the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (track == null ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue (movie == null ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				__args [2] = new JniArgumentValue (native_chunks);
				// The descriptor names the concrete TrackBox class as the return type.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createTrackBox.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;Ljava/util/Map;)Lcom/coremedia/iso/boxes/TrackBox;", this, __args);
				// Wraps the result as a TrackBox that owns the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TrackBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the map reference this method created.
				JNIEnv.DeleteLocalRef (native_chunks);
				GC.KeepAlive (track);
				GC.KeepAlive (movie);
				GC.KeepAlive (chunks);
			}
		}

		/// <summary>
		/// Delegate cache for createTrackBox.
		/// </summary>
		static Delegate cb_createTrackBox_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Returned for native registration when CreateTrackBox is overridden.
		/// </summary>
		static Delegate GetCreateTrackBox_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_Handler ()
		{
			// PPLLL_L: three reference arguments and a reference result.
			if (cb_createTrackBox_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_ == null)
				cb_createTrackBox_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreateTrackBox_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_);
			return cb_createTrackBox_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed entry for createTrackBox.
		/// </summary>
		static IntPtr n_CreateTrackBox_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_movie, IntPtr native_chunks)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming map without taking its reference.
			var chunks = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, int[]>.FromJniHandle (native_chunks, JniHandleOwnership.DoNotTransfer)!;
			// The override's TrackBox goes back to Java as a fresh local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTrackBox (track, movie, chunks));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createUdta' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[Register ("createUdta", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateUdta_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateUdta (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Calls Java createUdta with the movie and returns the box through the IBox interface.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (movie == null ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				// The descriptor returns the Box interface, as createEdts and createStbl do.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createUdta.(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", this, __args);
				// The wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// movie stays reachable until Java returns.
				GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for createUdta.
		/// </summary>
		static Delegate cb_createUdta_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate for overrides of CreateUdta.
		/// </summary>
		static Delegate GetCreateUdta_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// PPL_L: one reference argument and a reference result.
			if (cb_createUdta_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createUdta_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateUdta_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createUdta_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed entry for createUdta.
		/// </summary>
		static IntPtr n_CreateUdta_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's IBox as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateUdta (movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='gcd' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("gcd", "(JJ)J", "")]
		public static unsafe long Gcd (long a, long b)
		{
			// Static call on the Java class: there is no receiver, and because both arguments are
			// primitives there is nothing to keep alive, so the finally block is empty.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Longs are passed by value in the JNI slots, so no handles or references are
				// involved.
				__args [0] = new JniArgumentValue (a);
				__args [1] = new JniArgumentValue (b);
				// StaticMethods resolves the static method ID on the Java class; in "(JJ)J", J is
				// the JNI code for long, so the call takes two longs and returns one, with no
				// wrapper needed for the result.
				var __result = _members.StaticMethods.InvokeInt64Method ("gcd.(JJ)J", __args);
				return __result;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='getTimescale' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[Register ("getTimescale", "(Lcom/googlecode/mp4parser/authoring/Movie;)J", "GetGetTimescale_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		public virtual unsafe long GetTimescale (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Calls Java getTimescale on this instance and returns its long result directly.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (movie == null ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				// The Int64 variant returns the primitive itself, so unlike the object calls there
				// is no local reference to take over or free.
				var __result = _members.InstanceMethods.InvokeVirtualInt64Method ("getTimescale.(Lcom/googlecode/mp4parser/authoring/Movie;)J", this, __args);
				return __result;
			} finally {
				// movie is held until the call returns.
				GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for getTimescale callbacks.
		/// </summary>
		static Delegate cb_getTimescale_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Provides the delegate when a managed subclass overrides GetTimescale.
		/// </summary>
		static Delegate GetGetTimescale_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// PPL_J: one reference argument and a long result, the J matching the descriptor's
			// return code.
			if (cb_getTimescale_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_getTimescale_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_J) n_GetTimescale_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_getTimescale_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed entry for getTimescale; it returns a long rather than a handle.
		/// </summary>
		static long n_GetTimescale_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer)!;
			// The override's long is returned to Java as is, with no handle conversion.
			long __ret = __this.GetTimescale (movie);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='putSamples' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='java.util.List&lt;com.googlecode.mp4parser.authoring.Sample>']]"
		[Register ("putSamples", "(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/List;)Ljava/util/List;", "GetPutSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> PutSamples (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> samples)
		{
			// Converts the managed sample list into a local reference to a java.util.List; the
			// finally block deletes it.
			IntPtr native_samples = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (samples);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (track == null ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// The list travels as that local reference in the second slot.
				__args [1] = new JniArgumentValue (native_samples);
				// The descriptor takes and returns java.util.List, and the element type is not
				// checked at this boundary.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("putSamples.(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/List;)Ljava/util/List;", this, __args);
				// Wraps the returned Java list as an IList of ISample that owns the returned local
				// reference.
				return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument list reference created above.
				JNIEnv.DeleteLocalRef (native_samples);
				GC.KeepAlive (track);
				GC.KeepAlive (samples);
			}
		}

		/// <summary>
		/// Delegate cache for putSamples.
		/// </summary>
		static Delegate cb_putSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate when PutSamples is overridden in managed code.
		/// </summary>
		static Delegate GetPutSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_Handler ()
		{
			// PPLL_L: track and list references in, a list reference out.
			if (cb_putSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_ == null)
				cb_putSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_PutSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_);
			return cb_putSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed entry for putSamples.
		/// </summary>
		static IntPtr n_PutSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_samples)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java list without taking ownership of the frame's reference.
			var samples = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (native_samples, JniHandleOwnership.DoNotTransfer)!;
			// The result goes through JavaList.ToLocalJniHandle rather than
			// JNIEnv.ToLocalJniHandle because the override may return any IList, not only a
			// Java-backed one.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.PutSamples (track, samples));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='setFragmenter' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.builder.Fragmenter']]"
		[Register ("setFragmenter", "(Lcom/googlecode/mp4parser/authoring/builder/Fragmenter;)V", "GetSetFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_Handler")]
		public virtual unsafe void SetFragmenter (global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmenter fragmenter)
		{
			// Passes a fragmenter to Java setFragmenter; a null argument reaches Java as null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast requires the IFragmenter implementation to derive from
				// Java.Lang.Object, or it throws before the call.
				__args [0] = new JniArgumentValue (fragmenter == null ? IntPtr.Zero : ((global::Java.Lang.Object) fragmenter).Handle);
				// Void virtual call, so a Java override of setFragmenter would be used.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFragmenter.(Lcom/googlecode/mp4parser/authoring/builder/Fragmenter;)V", this, __args);
			} finally {
				// Keeps the fragmenter's wrapper alive until Java has received the handle.
				GC.KeepAlive (fragmenter);
			}
		}

		/// <summary>
		/// Delegate cache for setFragmenter callbacks.
		/// </summary>
		static Delegate cb_setFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_;
#pragma warning disable 0169
		/// <summary>
		/// Used only when a managed subclass overrides SetFragmenter.
		/// </summary>
		static Delegate GetSetFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_Handler ()
		{
			// PPL_V: one reference argument and a void result.
			if (cb_setFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_ == null)
				cb_setFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_);
			return cb_setFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_;
		}

		/// <summary>
		/// Java-to-managed entry for setFragmenter.
		/// </summary>
		static void n_SetFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fragmenter)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming fragmenter as the IFragmenter interface type.
			var fragmenter = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmenter> (native_fragmenter, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the managed override.
			__this.SetFragmenter (fragmenter);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the JNI class name to this managed type, and every property, constructor and
		/// method above resolves through it; as a static readonly field it is built once during
		/// type initialization and shared by all instances, and its name string must match the
		/// class's Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/builder/DefaultMp4Builder", typeof (DefaultMp4Builder));
	}
}
