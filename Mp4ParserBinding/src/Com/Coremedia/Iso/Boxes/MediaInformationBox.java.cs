/*
 * Wraps a Java container box and gives read-only access to two child boxes: a media header typed
 * as AbstractMediaHeaderBox, and a sample table box. Construction, the shared _members table, the
 * threshold members and the callback plumbing follow the same pattern as the neighbouring
 * bindings. Managed getters call the Java methods by name and signature, and static n_ callbacks
 * let Java reach managed overrides through lazily cached delegates. Both getters take ownership of
 * the returned local reference and give null when Java returns null.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Coremedia.Iso.Boxes {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaInformationBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/MediaInformationBox", DoNotGenerateAcw=true)]
	public class MediaInformationBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// Shared table keyed by the Java class name; every call below resolves its method through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/MediaInformationBox", typeof (MediaInformationBox));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "VM support for instantiating non-Context derived types does not require unreferenced code.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "VM support for instantiating non-Context derived types does not require dynamic code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "VM support for instantiating non-Context derived types does not require unreferenced code.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "VM support for instantiating non-Context derived types does not require dynamic code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "VM support for instantiating non-Context derived types does not require unreferenced code.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "VM support for instantiating non-Context derived types does not require dynamic code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the wrapper takes over the given
		/// reference.
		/// </summary>
		protected MediaInformationBox (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MediaInformationBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the runtime already attached a handle, the existing Java object is kept and no
			// second one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The wrapper takes over the new object's local reference, and finishing creation
				// waits until the handle is set.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		
		static Delegate cb_getMediaHeaderBox;
#pragma warning disable 0169
		static Delegate GetGetMediaHeaderBoxHandler ()
		{
			if (cb_getMediaHeaderBox == null)
				cb_getMediaHeaderBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMediaHeaderBox);
			return cb_getMediaHeaderBox;
		}

		/// <summary>
		/// Java-side entry: resolves the managed instance, reads its MediaHeaderBox, and returns a
		/// new local reference, or a null reference if there is no box.
		/// </summary>
		static IntPtr n_GetMediaHeaderBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.MediaInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MediaHeaderBox);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaInformationBox']/method[@name='getMediaHeaderBox' and count(parameter)=0]"
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.AbstractMediaHeaderBox? MediaHeaderBox {
			// The declared result is the abstract header type. GetObject picks the managed wrapper
			// for whatever Java object is returned, so callers may need to check the concrete
			// type.
			[global::Android.Runtime.Register ("getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/AbstractMediaHeaderBox;", "GetGetMediaHeaderBoxHandler")]
			get {
				const string __id = "getMediaHeaderBox.()Lcom/coremedia/iso/boxes/AbstractMediaHeaderBox;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AbstractMediaHeaderBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		static Delegate cb_getSampleTableBox;
#pragma warning disable 0169
		static Delegate GetGetSampleTableBoxHandler ()
		{
			if (cb_getSampleTableBox == null)
				cb_getSampleTableBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleTableBox);
			return cb_getSampleTableBox;
		}

		static IntPtr n_GetSampleTableBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.MediaInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same as the header callback, but for the sample table child.
			return JNIEnv.ToLocalJniHandle (__this.SampleTableBox);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaInformationBox']/method[@name='getSampleTableBox' and count(parameter)=0]"
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleTableBox? SampleTableBox {
			// Calls Java getSampleTableBox with no arguments; TransferLocalRef hands the returned
			// reference to the wrapper, and a missing box gives null.
			[global::Android.Runtime.Register ("getSampleTableBox", "()Lcom/coremedia/iso/boxes/SampleTableBox;", "GetGetSampleTableBoxHandler")]
			get {
				const string __id = "getSampleTableBox.()Lcom/coremedia/iso/boxes/SampleTableBox;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
	}
}
