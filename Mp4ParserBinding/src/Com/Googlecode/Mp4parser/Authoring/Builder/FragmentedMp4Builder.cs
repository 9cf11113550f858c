/*
 * Gives managed code access to a Java builder that turns a Movie into a Container of boxes, and to
 * the protected steps it exposes for boxes, fragments, samples and track order. Each such member
 * packs its arguments into JNI values, calls the Java method of the same name by its signature,
 * and wraps the result as a managed object, list, dictionary or array. The static n_ methods carry
 * calls the other way, so Java calls on a managed subclass run its C# overrides; the Get...Handler
 * methods create and cache their delegates. All calls share the static _members, and an instance
 * needs a Java handle from a constructor first.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Builder
{
	/// <summary>
	/// Ties this class to the Java class named in the attribute. DoNotGenerateAcw means no Java
	/// wrapper is emitted for this class itself, because the Java class already exists. A managed
	/// subclass gets its own wrapper, and that wrapper is what routes Java calls into the n_
	/// callbacks further down.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/googlecode/mp4parser/authoring/builder/FragmentedMp4Builder", DoNotGenerateAcw=true)]
	public class FragmentedMp4Builder : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.Builder.IMp4Builder
	{
		/// <summary>
		/// Shared by every instance. It holds the Java class reference and caches method IDs keyed
		/// by the "name.signature" strings used below. The managed type passed here lets the invoke
		/// calls tell an exact FragmentedMp4Builder from a managed subclass when they choose
		/// between virtual and non-virtual dispatch.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/builder/FragmentedMp4Builder", typeof (FragmentedMp4Builder));

		/// <summary>
		/// Raw JNI reference to the Java class, read from _members on each access. It is owned by
		/// _members, so code in the assembly that uses it must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared static lookup to the Java.Lang.Object base so that the base's own
		/// member resolution uses this Java class. The two attributes hide the property from
		/// debugger views and from code completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where virtual dispatch stops. When an instance's
		/// runtime type is not ThresholdType, calls into this class's Java methods go non-virtually
		/// to ThresholdClass. An override that calls its base then reaches the Java code instead of
		/// looping back through the subclass wrapper into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of ThresholdClass. It is taken from the same _members, so both
			// properties always describe the same class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; the runtime uses it when a Java
		/// reference has to be shown to managed code. The transfer argument decides whether this
		/// wrapper takes over the reference (TransferLocalRef or TransferGlobalRef) or leaves it
		/// with its owner (DoNotTransfer).
		/// </summary>
		protected FragmentedMp4Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a fresh Java object through its no-argument constructor. The base call passes
		/// IntPtr.Zero, so no Java object is attached at this point; the steps below attach one.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe FragmentedMp4Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the runtime is activating the managed side of an
			// object that Java created itself, for example a managed subclass instantiated from
			// Java. Returning here keeps that object, instead of making a second one and
			// overwriting the handle.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() means a managed subclass gets an instance of its own Java
				// wrapper class, not of the plain Java class. Only then can Java calls on the
				// object reach the n_ callbacks and the overrides.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef makes this peer the owner of the new object. The local
				// reference is replaced by a lasting one and then released, so Handle stays valid
				// after the current JNI frame ends, and the object is registered as this
				// instance's peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction, running the Java constructor where the object was only
				// allocated above. It comes after SetHandle so that a callback made during that
				// constructor already finds this managed peer.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getDate callback, created on first use. Holding it in a static
		/// field keeps it from being collected while native code may still call through the pointer
		/// made from it.
		/// </summary>
		static Delegate? cb_getDate;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the RegisterAttribute on the Date getter. The runtime looks it up by
		/// that name when it registers native methods for a managed subclass. That is why nothing
		/// in C# calls it and the unused-member warning is turned off around it.
		/// </summary>
		static Delegate GetGetDateHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetDate so that a managed exception thrown
			// inside the callback is raised in Java as a Java exception, rather than unwinding
			// through native frames. The cast fixes a delegate shape that must match n_GetDate's
			// parameters.
			if (cb_getDate == null)
				cb_getDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDate);
			return cb_getDate;
		}

		/// <summary>
		/// Runs when Java calls getDate on a managed subclass. native__this is turned back into its
		/// managed peer, and the managed Date is read, which may be an override. The JNI
		/// environment pointer is used only for that lookup.
		/// </summary>
		static IntPtr n_GetDate (IntPtr jnienv, IntPtr native__this)
		{
			// Uses DoNotTransfer because native__this belongs to the Java caller for the duration
			// of the call. Taking ownership here would release a reference the caller still relies
			// on.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for Java to receive, or IntPtr.Zero for
			// a null Date. The Java side owns that reference once the native method returns.
			return JNIEnv.ToLocalJniHandle (__this.Date);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only from managed code, since only getDate is bound. A subclass that overrides the
		/// getter also changes what Java gets, through n_GetDate. No value is stored on the managed
		/// side; each read asks the Java object.
		/// </summary>
		public virtual unsafe global::Java.Util.Date? Date {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='getDate' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getDate", "()Ljava/util/Date;", "GetGetDateHandler")]
			get {
				// This is the "name.JNI signature" key that _members uses to find and cache the
				// Java method ID. Here ()Ljava/util/Date; means no arguments and a java.util.Date
				// result. A mismatch with the Java method shows up only at run time, when the
				// lookup fails.
				const string __id = "getDate.()Ljava/util/Date;";

				try {
					// Calls getDate virtually when this object is exactly FragmentedMp4Builder,
					// and non-virtually on this class's method for a managed subclass. So
					// base.Date inside an override reaches Java instead of recursing. A Java
					// exception thrown by the method is rethrown in managed code.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take the returned local reference and
					// release it. A Java null becomes a null Date. If the Java object already has
					// a managed peer, that peer is returned instead of a new wrapper.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cache for the getFragmenter callback delegate. The handler below fills it on first use,
		/// and it is reused after that.
		/// </summary>
		static Delegate? cb_getFragmenter;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name from the getter's RegisterAttribute. This is the only place
		/// cb_getFragmenter is written.
		/// </summary>
		static Delegate GetGetFragmenterHandler ()
		{
			if (cb_getFragmenter == null)
				cb_getFragmenter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetFragmenter);
			return cb_getFragmenter;
		}

		/// <summary>
		/// Java-to-managed path for getFragmenter on a managed subclass. An overriding getter
		/// therefore decides what Java code gets when it reads the fragmenter from this object.
		/// </summary>
		static IntPtr n_GetFragmenter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value goes back as a new local reference owned by the Java caller. A null
			// fragmenter becomes IntPtr.Zero.
			return JNIEnv.ToLocalJniHandle (__this.Fragmenter);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setFragmenter callback delegate. It is kept apart from the getter's cache
		/// because the Java getter and setter are two distinct methods with their own signatures.
		/// </summary>
		static Delegate? cb_setFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the setter's RegisterAttribute. The delegate shape here takes the
		/// environment, the object and one reference and returns nothing, matching the setter
		/// callback below.
		/// </summary>
		static Delegate GetSetFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_Handler ()
		{
			if (cb_setFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_ == null)
				cb_setFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_);
			return cb_setFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_;
		}

		/// <summary>
		/// Runs when Java calls setFragmenter on a managed subclass. Both the object and the
		/// fragmenter arrive as borrowed references. The value is assigned through the property, so
		/// an overriding setter sees each value Java sets.
		/// </summary>
		static void n_SetFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fragmenter)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Produces a managed wrapper for the incoming fragmenter, or null when Java passed
			// null. The reference is borrowed (DoNotTransfer), so nothing is released here.
			var fragmenter = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmenter> (native_fragmenter, JniHandleOwnership.DoNotTransfer);
			__this.Fragmenter = fragmenter;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both accessors go to the Java object, so the managed object keeps no copy of the
		/// fragmenter. A read returns the existing managed peer when the Java fragmenter has one,
		/// and a new wrapper otherwise.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmenter? Fragmenter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='getFragmenter' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getFragmenter", "()Lcom/googlecode/mp4parser/authoring/builder/Fragmenter;", "GetGetFragmenterHandler")]
			get {
				// Key for the no-argument getter, which returns the Java Fragmenter interface
				// type.
				const string __id = "getFragmenter.()Lcom/googlecode/mp4parser/authoring/builder/Fragmenter;";

				try {
					// Uses the same virtual or non-virtual choice as the Date getter, so a
					// subclass override can call base.Fragmenter.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the result as IFragmenter and takes over the local reference. The
					// result is null when the Java object has no fragmenter.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmenter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='setFragmenter' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.builder.Fragmenter']]"
			[global::Android.Runtime.RegisterAttribute ("setFragmenter", "(Lcom/googlecode/mp4parser/authoring/builder/Fragmenter;)V", "GetSetFragmenter_Lcom_googlecode_mp4parser_authoring_builder_Fragmenter_Handler")]
			set {
				// Key for the setter: one Fragmenter argument and a void result, so nothing comes
				// back from Java.
				const string __id = "setFragmenter.(Lcom/googlecode/mp4parser/authoring/builder/Fragmenter;)V";
				try {
					// Puts one argument slot on the stack. stackalloc needs the unsafe context the
					// accessor is declared with, and it avoids a heap array on each call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value goes as IntPtr.Zero, so Java receives null. The explicit cast
					// throws InvalidCastException when value is an IFragmenter that does not
					// derive from Java.Lang.Object, because only such objects have a JNI handle to
					// pass.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// There is no result to convert. A Java exception from the setter surfaces as
					// a managed exception, and the finally block below still runs.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Only the raw handle of value went into __args, so nothing else keeps its
					// wrapper alive during the call. Without KeepAlive the wrapper could be
					// finalized, and its reference released, while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the build callback. There is one such cache per method, shared by
		/// all instances and subclasses.
		/// </summary>
		static Delegate? cb_build_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Build's RegisterAttribute. It wraps the build callback once and
		/// returns the same delegate on later calls.
		/// </summary>
		static Delegate GetBuild_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_build_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_build_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L)n_Build_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_build_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed path for build(Movie) on a managed subclass. The movie arrives borrowed,
		/// the managed Build runs (an override if there is one), and its Container goes back as a
		/// new local reference.
		/// </summary>
		static IntPtr n_Build_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This is null when Java passed a null movie. The managed Build then receives null
			// and, unless overridden, forwards it to Java as null.
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// A null Container is returned to Java as IntPtr.Zero. Otherwise Java owns the new
			// local reference once this method returns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.RegisterAttribute ("build", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Container;", "GetBuild_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IContainer? Build (global::Com.Googlecode.Mp4parser.Authoring.Movie? movie)
		{
			// Entry point that hands a whole Movie to the Java build method and returns the
			// Container it produces, or null when Java returns null. The signature key shows a
			// Movie parameter and a Container result, which the managed side types as the
			// IContainer interface.
			const string __id = "build.(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Container;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null movie is sent as a Java null. A movie object that is not a
				// Java.Lang.Object fails the cast with InvalidCastException before any Java call
				// is made.
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				// If build throws in Java, the exception is rethrown here in managed code, and the
				// finally block still runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Container and takes over its local reference, so the result
				// needs no separate DeleteLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Movie wrapper alive until Java has returned, because only its handle
				// was placed in the argument slot.
				global::System.GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for the createDinf callback, whose shape takes two references and returns
		/// one.
		/// </summary>
		static Delegate? cb_createDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		/// <summary>
		/// Connector looked up by name from CreateDinf's RegisterAttribute. It builds the delegate
		/// only while the field is still null.
		/// </summary>
		static Delegate GetCreateDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			if (cb_createDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_createDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L)n_CreateDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_);
			return cb_createDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		/// <summary>
		/// Reached when Java calls createDinf on a managed subclass. It wraps the object, movie and
		/// track without taking ownership, and returns the override's DataInformationBox to Java as
		/// a new local reference.
		/// </summary>
		static IntPtr n_CreateDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie, IntPtr native_track)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The track is wrapped through the ITrack interface. It is null when Java passed null.
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateDinf (movie, track));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createDinf' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.RegisterAttribute ("createDinf", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/DataInformationBox;", "GetCreateDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.DataInformationBox? CreateDinf (global::Com.Googlecode.Mp4parser.Authoring.Movie? movie, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track)
		{
			// Unlike most create methods here, this one returns the concrete DataInformationBox
			// type, as the return part of the signature shows. The parameter order is movie then
			// track, matching the Java method. CreateEdts and several others take track first, so
			// the arguments must follow each method's own signature.
			const string __id = "createDinf.(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/DataInformationBox;";
			try {
				// Two argument slots, filled in the same order as the Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				__args [1] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// Dispatch is virtual for an exact FragmentedMp4Builder and non-virtual for a
				// managed subclass, so an override of CreateDinf can call base.CreateDinf without
				// recursing.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes over the returned local reference while wrapping it. A Java null gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.DataInformationBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers are kept alive until the Java call has returned, because __args
				// holds only their raw handles.
				global::System.GC.KeepAlive (movie);
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Delegate cache for createEdts. It has the same two-references-in, one-out shape as
		/// createDinf, but with the arguments in the opposite order.
		/// </summary>
		static Delegate? cb_createEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for CreateEdts, named in its RegisterAttribute and called by the runtime, not
		/// by C# code.
		/// </summary>
		static Delegate GetCreateEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_createEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L)n_CreateEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed path for createEdts on a managed subclass. native_track comes before
		/// native_movie, following the Java signature, and both are borrowed references.
		/// </summary>
		static IntPtr n_CreateEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The override's box is returned as a local reference owned by Java. An override that
			// returns null gives Java null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateEdts (track, movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createEdts' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.RegisterAttribute ("createEdts", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateEdts_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateEdts (global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, global::Com.Googlecode.Mp4parser.Authoring.Movie? movie)
		{
			// Takes track first, then movie, and returns a generic Box. The signature key must
			// list them in that order for the method ID lookup to match.
			const string __id = "createEdts.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The track handle goes in slot 0 and the movie in slot 1. Swapping them would
				// hand Java arguments of the wrong types.
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps whatever Box Java returned as IBox and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both wrappers reachable until the Java call completes.
				global::System.GC.KeepAlive (track);
				global::System.GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for createFragment, the one callback here that takes a list, two longs
		/// and an int and returns an int.
		/// </summary>
		static Delegate? cb_createFragment_Ljava_util_List_Lcom_googlecode_mp4parser_authoring_Track_JJI;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateFragment's RegisterAttribute. It creates the wrapped delegate
		/// on first use only.
		/// </summary>
		static Delegate GetCreateFragment_Ljava_util_List_Lcom_googlecode_mp4parser_authoring_Track_JJIHandler ()
		{
			if (cb_createFragment_Ljava_util_List_Lcom_googlecode_mp4parser_authoring_Track_JJI == null)
				cb_createFragment_Ljava_util_List_Lcom_googlecode_mp4parser_authoring_Track_JJI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJJI_I)n_CreateFragment_Ljava_util_List_Lcom_googlecode_mp4parser_authoring_Track_JJI);
			return cb_createFragment_Ljava_util_List_Lcom_googlecode_mp4parser_authoring_Track_JJI;
		}

		/// <summary>
		/// Reached when Java calls createFragment on a managed subclass. The long and int arguments
		/// arrive as plain values with no conversion, the list and track arrive as borrowed
		/// references, and the override's int result goes straight back to Java.
		/// </summary>
		static int n_CreateFragment_Ljava_util_List_Lcom_googlecode_mp4parser_authoring_Track_JJI (IntPtr jnienv, IntPtr native__this, IntPtr native_moofsMdats, IntPtr native_track, long startSample, long endSample, int sequence)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the Java list itself rather than copying it, so boxes an
			// override adds to moofsMdats land in the Java list the caller passed. DoNotTransfer
			// leaves the reference with the Java caller.
			var moofsMdats = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (native_moofsMdats, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.CreateFragment (moofsMdats, track, startSample, endSample, sequence);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createFragment' and count(parameter)=5 and parameter[1][@type='java.util.List&lt;com.coremedia.iso.boxes.Box&gt;'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[3][@type='long'] and parameter[4][@type='long'] and parameter[5][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("createFragment", "(Ljava/util/List;Lcom/googlecode/mp4parser/authoring/Track;JJI)I", "GetCreateFragment_Ljava_util_List_Lcom_googlecode_mp4parser_authoring_Track_JJIHandler")]
		protected virtual unsafe int CreateFragment (global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox>? moofsMdats, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, long startSample, long endSample, int sequence)
		{
			const string __id = "createFragment.(Ljava/util/List;Lcom/googlecode/mp4parser/authoring/Track;JJI)I";
			// Converts the managed list to a Java list reference before the try block. If
			// moofsMdats is already a JavaList, the reference points at that same Java list.
			// Otherwise it points at a new Java list holding a copy, and boxes the Java method
			// adds to it are not seen in the caller's list. A null list becomes IntPtr.Zero.
			var native_moofsMdats = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (moofsMdats);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// Unlike the object arguments elsewhere, the list goes in as the local reference
				// made above, not as a wrapper's Handle.
				__args [0] = new JniArgumentValue (native_moofsMdats);
				__args [1] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [2] = new JniArgumentValue (startSample);
				__args [3] = new JniArgumentValue (endSample);
				__args [4] = new JniArgumentValue (sequence);
				// The result is primitive, so nothing needs wrapping. A Java exception is rethrown
				// in managed code after the finally block has run.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// The local reference from ToLocalJniHandle belongs to this method. Without
				// deleting it, each call would leave one more entry in the limited local-reference
				// table until the surrounding JNI frame ends.
				JNIEnv.DeleteLocalRef (native_moofsMdats);
				// Keeps the managed list and the track alive until Java has returned, since their
				// Java objects were reached only through handles.
				global::System.GC.KeepAlive (moofsMdats);
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Delegate cache for createFtyp, which takes one reference and returns one.
		/// </summary>
		static Delegate? cb_createFtyp_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateFtyp's RegisterAttribute, used by the runtime when it registers
		/// native methods of a managed subclass.
		/// </summary>
		static Delegate GetCreateFtyp_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_createFtyp_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createFtyp_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L)n_CreateFtyp_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createFtyp_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed path for createFtyp. It wraps the movie without ownership and returns
		/// the override's box as a new local reference.
		/// </summary>
		static IntPtr n_CreateFtyp_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateFtyp (movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createFtyp' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.RegisterAttribute ("createFtyp", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateFtyp_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateFtyp (global::Com.Googlecode.Mp4parser.Authoring.Movie? movie)
		{
			// Unlike the other create methods, this one is public, so callers outside subclasses
			// can ask Java for just this box from a Movie. It remains virtual, so subclass
			// overrides still replace it.
			const string __id = "createFtyp.(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null movie is sent as Java null.
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Returns the Java box as IBox, taking over its local reference. The result is
				// null if Java returned null.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the movie's wrapper alive through the call.
				global::System.GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for createMdat, whose callback receives two longs, a reference and an int
		/// and returns a reference.
		/// </summary>
		static Delegate? cb_createMdat_JJLcom_googlecode_mp4parser_authoring_Track_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for CreateMdat. It is filled once and then reused for every registration.
		/// </summary>
		static Delegate GetCreateMdat_JJLcom_googlecode_mp4parser_authoring_Track_IHandler ()
		{
			if (cb_createMdat_JJLcom_googlecode_mp4parser_authoring_Track_I == null)
				cb_createMdat_JJLcom_googlecode_mp4parser_authoring_Track_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJLI_L)n_CreateMdat_JJLcom_googlecode_mp4parser_authoring_Track_I);
			return cb_createMdat_JJLcom_googlecode_mp4parser_authoring_Track_I;
		}

		/// <summary>
		/// Java-to-managed path for createMdat. startSample, endSample and i arrive as plain JNI
		/// values and go to the override unchanged; only the track needs wrapping.
		/// </summary>
		static IntPtr n_CreateMdat_JJLcom_googlecode_mp4parser_authoring_Track_I (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int i)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMdat (startSample, endSample, track, i));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMdat' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("createMdat", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;", "GetCreateMdat_JJLcom_googlecode_mp4parser_authoring_Track_IHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateMdat (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, int i)
		{
			// The arguments start with the two longs and put the track third, before the int i,
			// matching the JJ...I signature. The slot order below follows it exactly.
			const string __id = "createMdat.(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (startSample);
				__args [1] = new JniArgumentValue (endSample);
				__args [2] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// The int named i goes in the last slot as is. This code checks neither its range
				// nor how startSample relates to endSample.
				__args [3] = new JniArgumentValue (i);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the result as IBox and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the track needs KeepAlive, because the longs and the int were copied into
				// __args by value.
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Delegate cache for the createMdhd callback.
		/// </summary>
		static Delegate? cb_createMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateMdhd's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			if (cb_createMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_createMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L)n_CreateMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_);
			return cb_createMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		/// <summary>
		/// Reached when Java calls createMdhd on a managed subclass. The movie comes before the
		/// track, as in createDinf, and the override's box is handed back as a new local reference.
		/// </summary>
		static IntPtr n_CreateMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie, IntPtr native_track)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMdhd (movie, track));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMdhd' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.RegisterAttribute ("createMdhd", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateMdhd (global::Com.Googlecode.Mp4parser.Authoring.Movie? movie, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track)
		{
			// Takes movie first, then track, and returns a generic Box.
			const string __id = "createMdhd.(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				__args [1] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// Uses the same virtual or non-virtual dispatch as the other methods, so
				// base.CreateMdhd inside an override reaches Java.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers stay reachable until Java returns.
				global::System.GC.KeepAlive (movie);
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Delegate cache for the createMdia callback.
		/// </summary>
		static Delegate? cb_createMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateMdia's RegisterAttribute. It builds the delegate lazily.
		/// </summary>
		static Delegate GetCreateMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_createMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L)n_CreateMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed path for createMdia. The track comes first, then the movie, both
		/// borrowed, and the override's result goes back as a Java local reference.
		/// </summary>
		static IntPtr n_CreateMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMdia (track, movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMdia' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.RegisterAttribute ("createMdia", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateMdia (global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, global::Com.Googlecode.Mp4parser.Authoring.Movie? movie)
		{
			// Takes track then movie, the same order as CreateEdts and CreateMinf.
			const string __id = "createMdia.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Each reference argument is the wrapper's own Handle, not a new reference, which
				// is why the KeepAlive calls below are needed.
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the result as IBox, or returns null for a Java null.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (track);
				global::System.GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for the createMdiaHdlr callback.
		/// </summary>
		static Delegate? cb_createMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateMdiaHdlr's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_createMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L)n_CreateMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Reached from Java for createMdiaHdlr on a managed subclass. The track comes first, then
		/// the movie, both borrowed.
		/// </summary>
		static IntPtr n_CreateMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMdiaHdlr (track, movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMdiaHdlr' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.RegisterAttribute ("createMdiaHdlr", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateMdiaHdlr (global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, global::Com.Googlecode.Mp4parser.Authoring.Movie? movie)
		{
			// Takes track then movie and returns a Box. It has the same shape as CreateMdia but is
			// a distinct Java method, so it has its own key and its own cached method ID.
			const string __id = "createMdiaHdlr.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				// Makes one call through _members. A Java exception becomes a managed one.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the track and movie wrappers alive for the call.
				global::System.GC.KeepAlive (track);
				global::System.GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for createMfhd, whose callback returns nothing.
		/// </summary>
		static Delegate? cb_createMfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateMfhd's RegisterAttribute. The delegate shape here has no return
		/// value.
		/// </summary>
		static Delegate GetCreateMfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_Handler ()
		{
			if (cb_createMfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_ == null)
				cb_createMfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJLIL_V)n_CreateMfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_);
			return cb_createMfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_;
		}

		/// <summary>
		/// Java-to-managed path for createMfhd. The primitive values pass through, track and parent
		/// are wrapped without ownership, and the override runs only for its effects, since nothing
		/// is returned.
		/// </summary>
		static void n_CreateMfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_ (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int sequenceNumber, IntPtr native_parent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// parent wraps the same Java MovieFragmentBox that Java passed, so changes an override
			// makes to it are made to that Java object.
			var parent = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentBox> (native_parent, JniHandleOwnership.DoNotTransfer);
			__this.CreateMfhd (startSample, endSample, track, sequenceNumber, parent);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMfhd' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int'] and parameter[5][@type='com.coremedia.iso.boxes.fragment.MovieFragmentBox']]"
		[global::Android.Runtime.RegisterAttribute ("createMfhd", "(JJLcom/googlecode/mp4parser/authoring/Track;ILcom/coremedia/iso/boxes/fragment/MovieFragmentBox;)V", "GetCreateMfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_Handler")]
		protected virtual unsafe void CreateMfhd (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, int sequenceNumber, global::Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentBox? parent)
		{
			// A void method, so its effects reach the caller only through the objects passed in,
			// above all parent. parent is sent by handle, so Java works on the caller's own
			// object, not a copy.
			const string __id = "createMfhd.(JJLcom/googlecode/mp4parser/authoring/Track;ILcom/coremedia/iso/boxes/fragment/MovieFragmentBox;)V";
			try {
				// Five slots: the two longs, the track, the int sequenceNumber and the parent, in
				// signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (startSample);
				__args [1] = new JniArgumentValue (endSample);
				__args [2] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [3] = new JniArgumentValue (sequenceNumber);
				__args [4] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				// There is nothing to wrap afterwards; the work is done once Java returns.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (track);
				// track and parent stay alive until Java returns.
				global::System.GC.KeepAlive (parent);
			}
		}

		/// <summary>
		/// Delegate cache for the createMfra callback.
		/// </summary>
		static Delegate? cb_createMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_boxes_Container_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateMfra's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_boxes_Container_Handler ()
		{
			if (cb_createMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_boxes_Container_ == null)
				cb_createMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_boxes_Container_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L)n_CreateMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_boxes_Container_);
			return cb_createMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_boxes_Container_;
		}

		/// <summary>
		/// Reached when Java calls createMfra on a managed subclass. The Container argument is
		/// wrapped through the IContainer interface as isoFile.
		/// </summary>
		static IntPtr n_CreateMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_boxes_Container_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie, IntPtr native_isoFile)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			var isoFile = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (native_isoFile, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMfra (movie, isoFile));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMfra' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.coremedia.iso.boxes.Container']]"
		[global::Android.Runtime.RegisterAttribute ("createMfra", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/coremedia/iso/boxes/Container;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_boxes_Container_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateMfra (global::Com.Googlecode.Mp4parser.Authoring.Movie? movie, global::Com.Coremedia.Iso.Boxes.IContainer? isoFile)
		{
			// Takes a Movie and a Container and returns a Box. Unlike the track-level methods, it
			// receives the whole container, named isoFile here.
			const string __id = "createMfra.(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/coremedia/iso/boxes/Container;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				// A null isoFile is passed as Java null. An IContainer that is not a
				// Java.Lang.Object fails the cast with InvalidCastException.
				__args [1] = new JniArgumentValue ((isoFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) isoFile).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the result as IBox and takes over its reference.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (movie);
				// Keeps both wrappers alive for the call.
				global::System.GC.KeepAlive (isoFile);
			}
		}

		/// <summary>
		/// Delegate cache for the createMinf callback.
		/// </summary>
		static Delegate? cb_createMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateMinf's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_createMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L)n_CreateMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed path for createMinf. The track comes before the movie, both borrowed.
		/// </summary>
		static IntPtr n_CreateMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMinf (track, movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMinf' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.RegisterAttribute ("createMinf", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateMinf (global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, global::Com.Googlecode.Mp4parser.Authoring.Movie? movie)
		{
			// Takes track then movie and returns a Box.
			const string __id = "createMinf.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				// Same dispatch rule as elsewhere: a managed subclass reaches this class's Java
				// method non-virtually.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers are kept alive until Java returns.
				global::System.GC.KeepAlive (track);
				global::System.GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for createMoof, with the same callback shape as createMdat.
		/// </summary>
		static Delegate? cb_createMoof_JJLcom_googlecode_mp4parser_authoring_Track_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateMoof's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateMoof_JJLcom_googlecode_mp4parser_authoring_Track_IHandler ()
		{
			if (cb_createMoof_JJLcom_googlecode_mp4parser_authoring_Track_I == null)
				cb_createMoof_JJLcom_googlecode_mp4parser_authoring_Track_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJLI_L)n_CreateMoof_JJLcom_googlecode_mp4parser_authoring_Track_I);
			return cb_createMoof_JJLcom_googlecode_mp4parser_authoring_Track_I;
		}

		/// <summary>
		/// Reached from Java for createMoof on a managed subclass. The range and sequenceNumber
		/// arrive as values, and the override's box goes back as a new local reference.
		/// </summary>
		static IntPtr n_CreateMoof_JJLcom_googlecode_mp4parser_authoring_Track_I (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int sequenceNumber)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMoof (startSample, endSample, track, sequenceNumber));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMoof' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("createMoof", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;", "GetCreateMoof_JJLcom_googlecode_mp4parser_authoring_Track_IHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateMoof (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, int sequenceNumber)
		{
			// Same argument layout as CreateMdat (two longs, a track, an int) and the same Box
			// result. The two are separate Java methods with their own keys.
			const string __id = "createMoof.(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (startSample);
				__args [1] = new JniArgumentValue (endSample);
				__args [2] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// sequenceNumber is passed as given; this code applies no check to it.
				__args [3] = new JniArgumentValue (sequenceNumber);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the result as IBox.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the track needs to be kept alive.
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Delegate cache for createMoofMdat, whose callback returns a list.
		/// </summary>
		static Delegate? cb_createMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateMoofMdat's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_createMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L)n_CreateMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed path for createMoofMdat. The override's list is converted back to a Java
		/// list handle.
		/// </summary>
		static IntPtr n_CreateMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// If the override returns a JavaList, Java gets a reference to that same list. Any
			// other IList is copied into a new Java list, so later changes to the managed list do
			// not reach Java. A null list becomes IntPtr.Zero.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (__this.CreateMoofMdat (movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMoofMdat' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.RegisterAttribute ("createMoofMdat", "(Lcom/googlecode/mp4parser/authoring/Movie;)Ljava/util/List;", "GetCreateMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox>? CreateMoofMdat (global::Com.Googlecode.Mp4parser.Authoring.Movie? movie)
		{
			// Takes a Movie and returns a java.util.List of boxes, shown in C# as IList<IBox>.
			const string __id = "createMoofMdat.(Lcom/googlecode/mp4parser/authoring/Movie;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// FromJniHandle wraps the Java list without copying and takes over its local
				// reference, so reads and writes on the returned IList go through JNI to that Java
				// list. A Java null gives null.
				return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the movie alive during the call.
				global::System.GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for the createMoov callback.
		/// </summary>
		static Delegate? cb_createMoov_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateMoov's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateMoov_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_createMoov_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMoov_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L)n_CreateMoov_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createMoov_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Reached when Java calls createMoov on a managed subclass. It wraps the movie and returns
		/// the override's box.
		/// </summary>
		static IntPtr n_CreateMoov_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMoov (movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMoov' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.RegisterAttribute ("createMoov", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMoov_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateMoov (global::Com.Googlecode.Mp4parser.Authoring.Movie? movie)
		{
			// One Movie in and one Box out, like CreateMvex and CreateMvhd. Each of the three has
			// its own key and cached method ID.
			const string __id = "createMoov.(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the result as IBox; a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the movie alive for the call.
				global::System.GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for the createMvex callback.
		/// </summary>
		static Delegate? cb_createMvex_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateMvex's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateMvex_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_createMvex_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMvex_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L)n_CreateMvex_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createMvex_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed path for createMvex, with the same shape as the createMoov callback.
		/// </summary>
		static IntPtr n_CreateMvex_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMvex (movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMvex' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.RegisterAttribute ("createMvex", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMvex_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateMvex (global::Com.Googlecode.Mp4parser.Authoring.Movie? movie)
		{
			// Takes a Movie and returns a Box.
			const string __id = "createMvex.(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned reference and takes it over.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for the createMvhd callback.
		/// </summary>
		static Delegate? cb_createMvhd_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateMvhd's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateMvhd_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_createMvhd_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMvhd_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L)n_CreateMvhd_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createMvhd_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Reached from Java for createMvhd. The managed result goes back as a new local reference,
		/// or as IntPtr.Zero for null.
		/// </summary>
		static IntPtr n_CreateMvhd_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMvhd (movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMvhd' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.RegisterAttribute ("createMvhd", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMvhd_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateMvhd (global::Com.Googlecode.Mp4parser.Authoring.Movie? movie)
		{
			// Takes a Movie and returns a Box.
			const string __id = "createMvhd.(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the movie alive.
				global::System.GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for the createStbl callback.
		/// </summary>
		static Delegate? cb_createStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateStbl's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			if (cb_createStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_createStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L)n_CreateStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_);
			return cb_createStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		/// <summary>
		/// Java-to-managed path for createStbl. The movie comes first, then the track, both
		/// borrowed.
		/// </summary>
		static IntPtr n_CreateStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie, IntPtr native_track)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateStbl (movie, track));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createStbl' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.RegisterAttribute ("createStbl", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;", "GetCreateStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateStbl (global::Com.Googlecode.Mp4parser.Authoring.Movie? movie, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track)
		{
			// Takes movie then track and returns a Box.
			const string __id = "createStbl.(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				__args [1] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// Dispatches as elsewhere: virtual for the exact type, non-virtual for a managed
				// subclass.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both wrappers alive.
				global::System.GC.KeepAlive (movie);
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Delegate cache for createStsd, whose callback returns nothing.
		/// </summary>
		static Delegate? cb_createStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateStsd's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler ()
		{
			if (cb_createStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ == null)
				cb_createStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V)n_CreateStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_);
			return cb_createStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_;
		}

		/// <summary>
		/// Reached when Java calls createStsd on a managed subclass. Both arguments are borrowed,
		/// and the override runs only for its effects on them.
		/// </summary>
		static void n_CreateStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_stbl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// stbl wraps the same Java SampleTableBox that Java passed, not a copy.
			var stbl = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (native_stbl, JniHandleOwnership.DoNotTransfer);
			__this.CreateStsd (track, stbl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createStsd' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.coremedia.iso.boxes.SampleTableBox']]"
		[global::Android.Runtime.RegisterAttribute ("createStsd", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V", "GetCreateStsd_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_SampleTableBox_Handler")]
		protected virtual unsafe void CreateStsd (global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, global::Com.Coremedia.Iso.Boxes.SampleTableBox? stbl)
		{
			// A void method taking a Track and a SampleTableBox. Its results can only be seen
			// through the objects passed in, so stbl must be the caller's live Java box.
			const string __id = "createStsd.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/SampleTableBox;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue ((stbl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stbl).Handle);
				// Returns no result. A Java exception is rethrown as a managed one.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (track);
				// Keeps track and stbl alive.
				global::System.GC.KeepAlive (stbl);
			}
		}

		/// <summary>
		/// Delegate cache for createTfdt, whose callback takes one long and two references and
		/// returns nothing.
		/// </summary>
		static Delegate? cb_createTfdt_JLcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateTfdt's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateTfdt_JLcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler ()
		{
			if (cb_createTfdt_JLcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == null)
				cb_createTfdt_JLcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_V)n_CreateTfdt_JLcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_);
			return cb_createTfdt_JLcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		}

		/// <summary>
		/// Java-to-managed path for createTfdt. startSample passes through, while track and parent
		/// are borrowed and wrapped.
		/// </summary>
		static void n_CreateTfdt_JLcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ (IntPtr jnienv, IntPtr native__this, long startSample, IntPtr native_track, IntPtr native_parent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// parent wraps the caller's Java TrackFragmentBox itself.
			var parent = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (native_parent, JniHandleOwnership.DoNotTransfer);
			__this.CreateTfdt (startSample, track, parent);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTfdt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[3][@type='com.coremedia.iso.boxes.fragment.TrackFragmentBox']]"
		[global::Android.Runtime.RegisterAttribute ("createTfdt", "(JLcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V", "GetCreateTfdt_JLcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler")]
		protected virtual unsafe void CreateTfdt (long startSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox? parent)
		{
			// Takes only startSample, with no end, plus a track and a TrackFragmentBox parent. It
			// returns nothing, so its effect shows only through parent.
			const string __id = "createTfdt.(JLcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V";
			try {
				// Three slots in signature order: the long, then the track, then the parent.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (startSample);
				__args [1] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [2] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (track);
				// track and parent are kept alive until Java returns.
				global::System.GC.KeepAlive (parent);
			}
		}

		/// <summary>
		/// Delegate cache for the createTfhd callback.
		/// </summary>
		static Delegate? cb_createTfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateTfhd's RegisterAttribute. Its delegate shape is the same as for
		/// createMfhd, createTraf and createTrun.
		/// </summary>
		static Delegate GetCreateTfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler ()
		{
			if (cb_createTfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == null)
				cb_createTfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJLIL_V)n_CreateTfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_);
			return cb_createTfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		}

		/// <summary>
		/// Reached from Java for createTfhd on a managed subclass. The parent here is a
		/// TrackFragmentBox, unlike createMfhd's MovieFragmentBox.
		/// </summary>
		static void n_CreateTfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int sequenceNumber, IntPtr native_parent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			var parent = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (native_parent, JniHandleOwnership.DoNotTransfer);
			__this.CreateTfhd (startSample, endSample, track, sequenceNumber, parent);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTfhd' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int'] and parameter[5][@type='com.coremedia.iso.boxes.fragment.TrackFragmentBox']]"
		[global::Android.Runtime.RegisterAttribute ("createTfhd", "(JJLcom/googlecode/mp4parser/authoring/Track;ILcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V", "GetCreateTfhd_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler")]
		protected virtual unsafe void CreateTfhd (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, int sequenceNumber, global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox? parent)
		{
			// Same five-argument layout as CreateMfhd and CreateTraf, but with a TrackFragmentBox
			// parent. It is void, so its effect shows through parent.
			const string __id = "createTfhd.(JJLcom/googlecode/mp4parser/authoring/Track;ILcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (startSample);
				__args [1] = new JniArgumentValue (endSample);
				__args [2] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [3] = new JniArgumentValue (sequenceNumber);
				__args [4] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				// A void call through _members.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (track);
				// Keeps track and parent alive.
				global::System.GC.KeepAlive (parent);
			}
		}

		/// <summary>
		/// Delegate cache for the createTfra callback.
		/// </summary>
		static Delegate? cb_createTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_Container_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateTfra's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_Container_Handler ()
		{
			if (cb_createTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_Container_ == null)
				cb_createTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_Container_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L)n_CreateTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_Container_);
			return cb_createTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_Container_;
		}

		/// <summary>
		/// Java-to-managed path for createTfra. The track and the whole container arrive borrowed.
		/// </summary>
		static IntPtr n_CreateTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_Container_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_isoFile)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			var isoFile = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (native_isoFile, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTfra (track, isoFile));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTfra' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.coremedia.iso.boxes.Container']]"
		[global::Android.Runtime.RegisterAttribute ("createTfra", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/Container;)Lcom/coremedia/iso/boxes/Box;", "GetCreateTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_boxes_Container_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateTfra (global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, global::Com.Coremedia.Iso.Boxes.IContainer? isoFile)
		{
			// Takes a Track and a Container and returns a Box. Like CreateMfra it receives the
			// container as isoFile, but it takes a single track instead of the movie.
			const string __id = "createTfra.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/boxes/Container;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// A null isoFile is sent as Java null.
				__args [1] = new JniArgumentValue ((isoFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) isoFile).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the result as IBox.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (track);
				// Keeps both wrappers alive.
				global::System.GC.KeepAlive (isoFile);
			}
		}

		/// <summary>
		/// Delegate cache for the createTkhd callback.
		/// </summary>
		static Delegate? cb_createTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateTkhd's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			if (cb_createTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_createTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L)n_CreateTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_);
			return cb_createTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		/// <summary>
		/// Reached when Java calls createTkhd on a managed subclass. The movie comes first, then
		/// the track.
		/// </summary>
		static IntPtr n_CreateTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie, IntPtr native_track)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTkhd (movie, track));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTkhd' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.RegisterAttribute ("createTkhd", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;", "GetCreateTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateTkhd (global::Com.Googlecode.Mp4parser.Authoring.Movie? movie, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track)
		{
			// Takes movie then track and returns a Box.
			const string __id = "createTkhd.(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				__args [1] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned reference and takes it over.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (movie);
				// Keeps both wrappers alive.
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Delegate cache for the createTraf callback.
		/// </summary>
		static Delegate? cb_createTraf_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateTraf's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateTraf_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_Handler ()
		{
			if (cb_createTraf_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_ == null)
				cb_createTraf_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJLIL_V)n_CreateTraf_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_);
			return cb_createTraf_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_;
		}

		/// <summary>
		/// Java-to-managed path for createTraf. The parent is a MovieFragmentBox wrapped over the
		/// caller's Java object.
		/// </summary>
		static void n_CreateTraf_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_ (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int sequenceNumber, IntPtr native_parent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			var parent = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentBox> (native_parent, JniHandleOwnership.DoNotTransfer);
			__this.CreateTraf (startSample, endSample, track, sequenceNumber, parent);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTraf' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int'] and parameter[5][@type='com.coremedia.iso.boxes.fragment.MovieFragmentBox']]"
		[global::Android.Runtime.RegisterAttribute ("createTraf", "(JJLcom/googlecode/mp4parser/authoring/Track;ILcom/coremedia/iso/boxes/fragment/MovieFragmentBox;)V", "GetCreateTraf_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_MovieFragmentBox_Handler")]
		protected virtual unsafe void CreateTraf (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, int sequenceNumber, global::Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentBox? parent)
		{
			// Same argument layout as CreateMfhd, with a MovieFragmentBox parent and no result.
			const string __id = "createTraf.(JJLcom/googlecode/mp4parser/authoring/Track;ILcom/coremedia/iso/boxes/fragment/MovieFragmentBox;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (startSample);
				__args [1] = new JniArgumentValue (endSample);
				__args [2] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [3] = new JniArgumentValue (sequenceNumber);
				__args [4] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				// A void call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (track);
				// Keeps track and parent alive.
				global::System.GC.KeepAlive (parent);
			}
		}

		/// <summary>
		/// Delegate cache for the createTrak callback.
		/// </summary>
		static Delegate? cb_createTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateTrak's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_createTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L)n_CreateTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Reached from Java for createTrak. The track comes first, then the movie.
		/// </summary>
		static IntPtr n_CreateTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_movie)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTrak (track, movie));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTrak' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.RegisterAttribute ("createTrak", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateTrak (global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, global::Com.Googlecode.Mp4parser.Authoring.Movie? movie)
		{
			// Takes track then movie and returns a Box.
			const string __id = "createTrak.(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [1] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the result as IBox; a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (track);
				// Keeps both wrappers alive.
				global::System.GC.KeepAlive (movie);
			}
		}

		/// <summary>
		/// Delegate cache for the createTrex callback.
		/// </summary>
		static Delegate? cb_createTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateTrex's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			if (cb_createTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_createTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L)n_CreateTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_);
			return cb_createTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		/// <summary>
		/// Java-to-managed path for createTrex. The movie comes first, then the track.
		/// </summary>
		static IntPtr n_CreateTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie, IntPtr native_track)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTrex (movie, track));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTrex' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.RegisterAttribute ("createTrex", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;", "GetCreateTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox? CreateTrex (global::Com.Googlecode.Mp4parser.Authoring.Movie? movie, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track)
		{
			// Takes movie then track and returns a Box.
			const string __id = "createTrex.(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				__args [1] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned reference and takes it over.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (movie);
				// Keeps both wrappers alive.
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Delegate cache for the createTrun callback.
		/// </summary>
		static Delegate? cb_createTrun_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateTrun's RegisterAttribute.
		/// </summary>
		static Delegate GetCreateTrun_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler ()
		{
			if (cb_createTrun_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == null)
				cb_createTrun_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJLIL_V)n_CreateTrun_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_);
			return cb_createTrun_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		}

		/// <summary>
		/// Reached from Java for createTrun on a managed subclass. The parent is a TrackFragmentBox
		/// wrapped over the caller's object.
		/// </summary>
		static void n_CreateTrun_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int sequenceNumber, IntPtr native_parent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			var parent = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (native_parent, JniHandleOwnership.DoNotTransfer);
			__this.CreateTrun (startSample, endSample, track, sequenceNumber, parent);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTrun' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int'] and parameter[5][@type='com.coremedia.iso.boxes.fragment.TrackFragmentBox']]"
		[global::Android.Runtime.RegisterAttribute ("createTrun", "(JJLcom/googlecode/mp4parser/authoring/Track;ILcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V", "GetCreateTrun_JJLcom_googlecode_mp4parser_authoring_Track_ILcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler")]
		protected virtual unsafe void CreateTrun (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, int sequenceNumber, global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox? parent)
		{
			// Same layout as CreateTfhd, with a TrackFragmentBox parent and no result.
			const string __id = "createTrun.(JJLcom/googlecode/mp4parser/authoring/Track;ILcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (startSample);
				__args [1] = new JniArgumentValue (endSample);
				__args [2] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [3] = new JniArgumentValue (sequenceNumber);
				__args [4] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				// A void call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (track);
				// Keeps track and parent alive.
				global::System.GC.KeepAlive (parent);
			}
		}

		/// <summary>
		/// Delegate cache for getSampleSizes, whose callback returns a Java long array.
		/// </summary>
		static Delegate? cb_getSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in GetSampleSizes's RegisterAttribute.
		/// </summary>
		static Delegate GetGetSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_IHandler ()
		{
			if (cb_getSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I == null)
				cb_getSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJLI_L)n_GetSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I);
			return cb_getSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I;
		}

		/// <summary>
		/// Java-to-managed path for getSampleSizes on a managed subclass. The override's array is
		/// handed back to Java as a new Java array.
		/// </summary>
		static IntPtr n_GetSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int sequenceNumber)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewArray copies the managed long[] into a new Java long[], so later changes
			// to the managed array do not reach Java. A null result becomes IntPtr.Zero.
			IntPtr __ret = JNIEnv.NewArray (__this.GetSampleSizes (startSample, endSample, track, sequenceNumber));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='getSampleSizes' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("getSampleSizes", "(JJLcom/googlecode/mp4parser/authoring/Track;I)[J", "GetGetSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_IHandler")]
		protected virtual unsafe long[] GetSampleSizes (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track, int sequenceNumber)
		{
			// The signature ends in [J, meaning a Java long[] result. The arguments are two longs,
			// the track and the int sequenceNumber, in that order.
			const string __id = "getSampleSizes.(JJLcom/googlecode/mp4parser/authoring/Track;I)[J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (startSample);
				__args [1] = new JniArgumentValue (endSample);
				__args [2] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				__args [3] = new JniArgumentValue (sequenceNumber);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the Java array into a new managed long[] and releases the local
				// reference, so writing to the returned array does not change the Java one. A Java
				// null gives null.
				return (long[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
				// Only the track needs keeping alive.
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Delegate cache for the getSamples callback.
		/// </summary>
		static Delegate? cb_getSamples_JJLcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in GetSamples's RegisterAttribute.
		/// </summary>
		static Delegate GetGetSamples_JJLcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			if (cb_getSamples_JJLcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_getSamples_JJLcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJL_L)n_GetSamples_JJLcom_googlecode_mp4parser_authoring_Track_);
			return cb_getSamples_JJLcom_googlecode_mp4parser_authoring_Track_;
		}

		/// <summary>
		/// Reached from Java for getSamples on a managed subclass. Only the track needs wrapping.
		/// </summary>
		static IntPtr n_GetSamples_JJLcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The override's list goes back as a Java list. A JavaList is passed by reference to
			// the same Java list; any other IList is copied into a new one.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.GetSamples (startSample, endSample, track));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='getSamples' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.RegisterAttribute ("getSamples", "(JJLcom/googlecode/mp4parser/authoring/Track;)Ljava/util/List;", "GetGetSamples_JJLcom_googlecode_mp4parser_authoring_Track_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample>? GetSamples (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack? track)
		{
			// Takes two longs and a track and returns a java.util.List, shown in C# as
			// IList<ISample>.
			const string __id = "getSamples.(JJLcom/googlecode/mp4parser/authoring/Track;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (startSample);
				__args [1] = new JniArgumentValue (endSample);
				__args [2] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the Java list without copying and takes over the reference, so each
				// element access goes through JNI.
				return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the track alive.
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// Delegate cache for sortTracksInSequence, whose callback takes a list, an int and a map
		/// and returns a list.
		/// </summary>
		static Delegate? cb_sortTracksInSequence_Ljava_util_List_ILjava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in SortTracksInSequence's RegisterAttribute.
		/// </summary>
		static Delegate GetSortTracksInSequence_Ljava_util_List_ILjava_util_Map_Handler ()
		{
			if (cb_sortTracksInSequence_Ljava_util_List_ILjava_util_Map_ == null)
				cb_sortTracksInSequence_Ljava_util_List_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_L)n_SortTracksInSequence_Ljava_util_List_ILjava_util_Map_);
			return cb_sortTracksInSequence_Ljava_util_List_ILjava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed path for sortTracksInSequence. Both collections are wrapped over the
		/// Java objects without copying, so an override reads Java's list and map directly, and its
		/// result list is converted back for Java.
		/// </summary>
		static IntPtr n_SortTracksInSequence_Ljava_util_List_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tracks, int cycle, IntPtr native_intersectionMap)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var tracks = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.FromJniHandle (native_tracks, JniHandleOwnership.DoNotTransfer);
			// The map is wrapped with ITrack keys and long[] values. DoNotTransfer leaves it with
			// the Java caller.
			var intersectionMap = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, long[]>.FromJniHandle (native_intersectionMap, JniHandleOwnership.DoNotTransfer);
			// A JavaList result is handed back by reference; any other IList is first copied into
			// a new Java list.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.ToLocalJniHandle (__this.SortTracksInSequence (tracks, cycle, intersectionMap));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='sortTracksInSequence' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;com.googlecode.mp4parser.authoring.Track&gt;'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map&lt;com.googlecode.mp4parser.authoring.Track, long[]&gt;']]"
		[global::Android.Runtime.RegisterAttribute ("sortTracksInSequence", "(Ljava/util/List;ILjava/util/Map;)Ljava/util/List;", "GetSortTracksInSequence_Ljava_util_List_ILjava_util_Map_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>? SortTracksInSequence (global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>? tracks, int cycle, global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, long[]>? intersectionMap)
		{
			// Takes a list of tracks, an int cycle and a map from track to long[], and returns a
			// list of tracks. cycle is passed as given.
			const string __id = "sortTracksInSequence.(Ljava/util/List;ILjava/util/Map;)Ljava/util/List;";
			// Builds Java handles for both collections before the call. A JavaList or
			// JavaDictionary is referenced directly, while a plain IList or IDictionary is copied
			// into a new Java collection, so changes Java makes to that copy are not seen by the
			// caller. Null becomes IntPtr.Zero.
			var native_tracks = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.ToLocalJniHandle (tracks);
			var native_intersectionMap = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, long[]>.ToLocalJniHandle (intersectionMap);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tracks);
				__args [1] = new JniArgumentValue (cycle);
				__args [2] = new JniArgumentValue (native_intersectionMap);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java list without copying and takes over its reference.
				return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both local references created above belong to this method. They are deleted even
				// when the Java call throws, which keeps the local-reference table from growing
				// across calls.
				JNIEnv.DeleteLocalRef (native_tracks);
				JNIEnv.DeleteLocalRef (native_intersectionMap);
				// Keeps the managed collections alive until Java is done with their handles.
				global::System.GC.KeepAlive (tracks);
				global::System.GC.KeepAlive (intersectionMap);
			}
		}
	}
}
