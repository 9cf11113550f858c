/*
 * Binds a Java container box to managed code and adds version and flag accessors plus a read-only
 * accessor for its sample entry. Version and Flags each pair a managed property with Java getter
 * and setter methods and cached connector delegates, using the same forward-to-Java and
 * callback-from-Java pattern. SampleEntry has only a getter, so only one callback exists for it.
 */
using System;
using Com.Coremedia.Iso.Boxes;
using Java.Nio;
using Com.Googlecode.Mp4parser;
using Com.Coremedia.Iso;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
	/// <summary>
	/// Inherits container behaviour from AbstractContainerBox and meets IFullBox through the
	/// Version and Flags properties below.
	/// </summary>
	[Register("com/coremedia/iso/boxes/SampleDescriptionBox", DoNotGenerateAcw = true)]
	public class SampleDescriptionBox : AbstractContainerBox, IFullBox	{
		/// <summary>
		/// JNI lookup table for this class; every method key below is resolved through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/SampleDescriptionBox", typeof(SampleDescriptionBox));

		static Delegate cb_getFlags;
		static Delegate cb_setFlags_I;
		static Delegate cb_getSampleEntry;
		static Delegate cb_getVersion;
		static Delegate cb_setVersion_I;

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		protected SampleDescriptionBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Same creation order as the other bindings: allocate the Java object, attach the handle,
		/// then run the Java constructor. The whole sequence is skipped when a handle already
		/// exists.
		/// </summary>
		[Register(".ctor", "()V", "")]
		public unsafe SampleDescriptionBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
			SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, null);
		}

		static Delegate GetGetVersionHandler()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetVersion));
			return cb_getVersion;
		}

		/// <summary>
		/// Callback used when Java reads the version of a managed subclass; the borrowed this
		/// reference is not owned.
		/// </summary>
		static int n_GetVersion(IntPtr jnienv, IntPtr native__this)
		{
			var box = Java.Lang.Object.GetObject<SampleDescriptionBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return box.Version;
		}

		static Delegate GetSetVersion_IHandler()
		{
			if (cb_setVersion_I == null)
				cb_setVersion_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetVersion_I));
			return cb_setVersion_I;
		}

		static void n_SetVersion_I(IntPtr jnienv, IntPtr native__this, int version)
		{
			var box = Java.Lang.Object.GetObject<SampleDescriptionBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			box.Version = version;
		}

		/// <summary>
		/// Both accessors call into Java on every use, and no value is cached in managed code.
		/// </summary>
		public virtual unsafe int Version
		{
			[Register("getVersion", "()I", "GetGetVersionHandler")]
			get
			{
				return _members.InstanceMethods.InvokeVirtualInt32Method("getVersion.()I", this, null);
			}

			[Register("setVersion", "(I)V", "GetSetVersion_IHandler")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setVersion.(I)V", this, args);
			}

		}
		
		static Delegate GetGetFlagsHandler()
		{
			if (cb_getFlags == null)
				cb_getFlags = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetFlags));
			return cb_getFlags;
		}

		static int n_GetFlags(IntPtr jnienv, IntPtr native__this)
		{
			var box = Java.Lang.Object.GetObject<SampleDescriptionBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return box.Flags;
		}

		static Delegate GetSetFlags_IHandler()
		{
			if (cb_setFlags_I == null)
				cb_setFlags_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetFlags_I));
			return cb_setFlags_I;
		}

		static void n_SetFlags_I(IntPtr jnienv, IntPtr native__this, int flags)
		{
			var box = Java.Lang.Object.GetObject<SampleDescriptionBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			box.Flags = flags;
		}

		/// <summary>
		/// Flags travel as a plain int, and any meaning of its bits is left to the Java side.
		/// </summary>
		public virtual unsafe int Flags
		{
			[Register("getFlags", "()I", "GetGetFlagsHandler")]
			get
			{
				return _members.InstanceMethods.InvokeVirtualInt32Method("getFlags.()I", this, null);
			}

			[Register("setFlags", "(I)V", "GetSetFlags_IHandler")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setFlags.(I)V", this, args);
			}

		}

		static Delegate GetGetSampleEntryHandler()
		{
			if (cb_getSampleEntry == null)
				cb_getSampleEntry = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetSampleEntry));
			return cb_getSampleEntry;
		}

		/// <summary>
		/// Returns a new local reference to the managed SampleEntry; Java receives it as the
		/// method's return value.
		/// </summary>
		static IntPtr n_GetSampleEntry(IntPtr jnienv, IntPtr native__this)
		{
			var box = Java.Lang.Object.GetObject<SampleDescriptionBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(box.SampleEntry);
		}


        public virtual unsafe Boxes.Sampleentry.AbstractSampleEntry SampleEntry
		{
			[Register("getSampleEntry", "()Lcom/coremedia/iso/boxes/sampleentry/AbstractSampleEntry;", "GetGetSampleEntryHandler")]
			get
			{
				// The local reference from Java is handed to GetObject through TransferLocalRef.
				// GetObject returns the existing managed peer for that Java object, or creates a
				// wrapper if there is none.
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getSampleEntry.()Lcom/coremedia/iso/boxes/sampleentry/AbstractSampleEntry;", this, null);
				return Java.Lang.Object.GetObject<Boxes.Sampleentry.AbstractSampleEntry>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
