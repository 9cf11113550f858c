/*
 * Exposes a Java class to .NET as a managed peer. Construction either wraps an existing Java
 * object or creates a new one through JNI. The static Replace call turns a dictionary and a file
 * into JNI references, invokes the Java method, then releases or keeps alive what it passed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Java.Interop;
using Java.IO;

namespace Com.Coremedia.Iso
{
	[Register("com/coremedia/iso/BoxReplacer", DoNotGenerateAcw = true)]
	public class BoxReplacer : Java.Lang.Object
	{
		/// <summary>
		/// Caches the JNI class and method lookups, keyed by signature strings; every member below
		/// finds its Java target through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/BoxReplacer", typeof(BoxReplacer));

		internal static nint class_ref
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
		protected override nint ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// this wrapper takes over the passed reference.
		/// </summary>
		protected BoxReplacer(nint javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{ }

		[Register(".ctor", "()V", "")]
		public unsafe BoxReplacer()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means Java already created the object and is attaching this
			// managed peer, so creating a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;
			var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		[Register("replace", "(Ljava/util/Map;Ljava/io/File;)V", "")]
		public unsafe static void Replace(IDictionary<string, IBox> replacements, File file)
		{
			// The dictionary becomes a Java map local reference that this method owns and frees in
			// the finally block.
			nint nativeReplacements = JavaDictionary<string, IBox>.ToLocalJniHandle(replacements);
			try
			{
				JniArgumentValue* ps = stackalloc JniArgumentValue[2];
				ps[0] = new JniArgumentValue(nativeReplacements);
				ps[1] = new JniArgumentValue(file == null ? IntPtr.Zero : ((Java.Lang.Object)file).Handle);
				_members.StaticMethods.InvokeVoidMethod("replace.(Ljava/util/Map;Ljava/io/File;)V", ps);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeReplacements);
				// Keeps the managed wrappers alive until the Java call returns, so their handles
				// cannot be released while Java still uses them.
				GC.KeepAlive(replacements);
				GC.KeepAlive(file);
			}
		}
	}
}
