// Stand-in of the Android host: Java.Lang.Object, the base of every Java peer.
// Partial: the JNI side (handles, JniPeerMembers) and the UI side each add their members in their own files.
// An object made with the parameterless constructor has no handle and never touches the JVM.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IDisposable, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;

		/// <summary>An object without a Java counterpart: nothing to release, so it is never finalized.</summary>
		public Object () { GC.SuppressFinalize (this); }

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		/// <summary>The global reference to the Java object, or zero.</summary>
		public IntPtr Handle {
			get {
				if (handle == IntPtr.Zero && (handle = CreatePeerOnDemand ()) != IntPtr.Zero)
					GC.ReRegisterForFinalize (this);
				return handle;
			}
		}

		/// <summary>A stand-in object that gets its Java counterpart only when a binding needs its handle (Java.IO.File) makes it here; others have none.</summary>
		private protected virtual IntPtr CreatePeerOnDemand () => IntPtr.Zero;

		public JniObjectReference PeerReference => new JniObjectReference (Handle, JniObjectReferenceType.Global);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		/// <summary>Takes the Java reference as a global reference of its own; transfer says whether the given one is released.</summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return;
			handle = JNIEnv.TakeGlobalRef (value, transfer);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => GetObject<T> (handle, transfer);

		/// <summary>The managed peer of a Java object: the bound type of its Java class (or nearest bound superclass) that is a T, else T's invoker.</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class => (T) TypeMap.CreatePeer (handle, transfer, typeof (T));

		public void Dispose () { Dispose (true); GC.SuppressFinalize (this); }

		/// <summary>A peer nobody disposed releases its global reference when collected.</summary>
		~Object () { Dispose (false); }

		protected virtual void Dispose (bool disposing)
		{
			if (handle != IntPtr.Zero) {
				JNIEnv.DeleteGlobalRef (handle);
				handle = IntPtr.Zero;
			}
		}
	}
}
