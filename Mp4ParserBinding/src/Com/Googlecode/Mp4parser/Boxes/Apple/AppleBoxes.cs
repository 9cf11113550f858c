/*
 * Wraps Java classes from the com.googlecode.mp4parser.boxes.apple package as managed Android
 * binding types, one wrapper per Java class, so managed code can create and use those Java objects
 * through JNI. Each wrapper pairs a static JniPeerMembers table, keyed by the Java class name,
 * with two constructors: a default one that creates a Java object and binds its handle, and a
 * protected one that adopts a handle that already exists. Managed calls reach Java through that
 * table, and the Threshold properties tell the runtime how to dispatch them. Only AppleCoverBox
 * binds Java methods; for each method Java can call back, it also keeps a static n_ entry point
 * and a cached delegate.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.W3c.Dom;
using Java.Lang;
using Java.Nio;

namespace Com.Googlecode.Mp4parser.Boxes.Apple {
	/// <summary>
	/// Managed wrapper for the Java class named in Register. DoNotGenerateAcw means this existing
	/// Java class is bound as it is, instead of a new Java class being built for this type. It adds
	/// only construction and peer metadata, so its behavior comes from Utf8AppleDataBox and the
	/// Java object.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/AppleAppleIdBox", DoNotGenerateAcw=true)]
	public class AppleAppleIdBox : global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox {
		/// <summary>
		/// Hides the base class_ref with this class's own Java class handle, so code that reaches
		/// the class through this type gets this Java class and not the Utf8AppleDataBox one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's own member table, so inherited helpers send their JNI calls to this
		/// Java class instead of the parent's. Each wrapper below overrides it with its own
		/// _members for the same reason.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime choose how to invoke Java virtuals.
		/// When the object's runtime type equals ThresholdType, the call uses normal virtual
		/// dispatch. For a managed subclass, it calls this class's Java code non-virtually, so a
		/// managed override that calls base does not loop back into itself.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing Java object handle when the runtime wraps a Java instance it was
		/// given; transfer says whether this wrapper takes over the JNI reference or leaves it with
		/// the caller. No Java constructor runs on this path.
		/// </summary>
		protected AppleAppleIdBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// Built once per type. It resolves the Java class by its JNI name and holds the lookups
		/// used by every member above, including the "()V" constructor below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/AppleAppleIdBox", typeof (AppleAppleIdBox));

		/// <summary>
		/// Creates a new Java object with the no-argument constructor. The base call with
		/// IntPtr.Zero leaves the handle empty so that this body can fill it.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleAppleIdBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the Java side created the object and the runtime is
			// building its managed peer; returning here keeps that Java object as the peer instead
			// of making a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java instance first. The runtime type, not the declared one, is
				// passed so that a managed subclass is matched to its own Java class.
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be bound before the constructor runs, because
				// FinishCreateInstance invokes "()V" on this. TransferLocalRef hands the local
				// reference from StartCreateInstance over to the wrapper.
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object just bound, which completes
				// creation.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Follows the same construction and dispatch pattern as AppleAppleIdBox, with the same
	/// Utf8AppleDataBox base but a different Java class; all behavior beyond construction lives in
	/// the base and the Java object.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/AppleArtist2Box", DoNotGenerateAcw=true)]
	public class AppleArtist2Box : global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox {
		/// <summary>
		/// Shadows the inherited class_ref with this class's handle, taken from the _members table
		/// declared further down.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AppleArtist2Box (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// The JNI name here must match the Register attribute on the class; otherwise member
		/// lookups would resolve against a different Java class than the one this wrapper claims.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/AppleArtist2Box", typeof (AppleArtist2Box));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleArtist2Box () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already attached a Java object to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Another Utf8AppleDataBox wrapper. Apart from the JNI class name in Register and _members, it
	/// matches AppleArtist2Box line for line.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/AppleArtistBox", DoNotGenerateAcw=true)]
	public class AppleArtistBox : global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Reached when the runtime needs a managed view of an existing Java AppleArtistBox; the
		/// handle is adopted as given.
		/// </summary>
		protected AppleArtistBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/AppleArtistBox", typeof (AppleArtistBox));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleArtistBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass of AppleArtistBox get its own Java
				// counterpart instead of a plain AppleArtistBox.
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Wraps one more Utf8AppleDataBox subclass with the same two constructors and peer metadata as
	/// the wrappers above.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/AppleCommentBox", DoNotGenerateAcw=true)]
	public class AppleCommentBox : global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AppleCommentBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/AppleCommentBox", typeof (AppleCommentBox));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleCommentBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper owns the new reference from here on, and FinishCreateInstance on the
				// next line relies on it being set.
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Its base is AppleVariableSignedIntegerBox rather than Utf8AppleDataBox, so its inherited
	/// members differ from those of the wrappers above; this type itself adds only construction and
	/// peer metadata.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/AppleCompilationBox", DoNotGenerateAcw=true)]
	public class AppleCompilationBox : global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleVariableSignedIntegerBox {
		/// <summary>
		/// Shadows the base class_ref, so callers that name this type get this Java class's handle
		/// and not AppleVariableSignedIntegerBox's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AppleCompilationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// Keyed by this class's own JNI name, so the "()V" constructor lookup below targets
		/// AppleCompilationBox in Java.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/AppleCompilationBox", typeof (AppleCompilationBox));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleCompilationBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Utf8AppleDataBox wrapper whose structure matches AppleCommentBox; only the bound Java class
	/// differs.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/AppleCopyrightBox", DoNotGenerateAcw=true)]
	public class AppleCopyrightBox : global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AppleCopyrightBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/AppleCopyrightBox", typeof (AppleCopyrightBox));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleCopyrightBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means the runtime is wrapping a Java-created object, so no
			// new Java object is allocated.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Shares AppleCompilationBox's base, AppleVariableSignedIntegerBox, and its construction
	/// pattern, bound to its own Java class named in Register.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/AppleCountryTypeBoxBox", DoNotGenerateAcw=true)]
	public class AppleCountryTypeBoxBox : global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleVariableSignedIntegerBox {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance of this class without running a
		/// Java constructor.
		/// </summary>
		protected AppleCountryTypeBoxBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/AppleCountryTypeBoxBox", typeof (AppleCountryTypeBoxBox));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleCountryTypeBoxBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Unlike the other wrappers, this one derives from AppleDataBox and binds Java methods. Each
	/// method has a managed entry that calls into Java; the static n_ method and cached delegate
	/// beside it let Java reach a managed subclass override.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/AppleCoverBox", DoNotGenerateAcw=true)]
	public class AppleCoverBox : global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:Incorrect DebuggerBrowsable state detected.", Justification = "Automatic")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AppleCoverBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/AppleCoverBox", typeof (AppleCoverBox));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleCoverBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate once it has been created, so later lookups reuse it and it stays
		/// referenced while Java may call through it.
		/// </summary>
		static Delegate cb_getDataLength;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on DataLength; the runtime calls it
		/// when it registers a managed override of getDataLength with Java.
		/// </summary>
		static Delegate GetGetDataLengthHandler ()
		{
			if (cb_getDataLength == null)
				cb_getDataLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDataLength);
			return cb_getDataLength;
		}

		/// <summary>
		/// Entry point for Java calls to getDataLength. It finds the managed peer for the Java this
		/// without taking over its reference, then reads DataLength, which reaches any managed
		/// override.
		/// </summary>
		static int n_GetDataLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DataLength;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleCoverBox']/method[@name='getDataLength' and count(parameter)=0]"
		protected override unsafe int DataLength {
			[global::Android.Runtime.Register ("getDataLength", "()I", "GetGetDataLengthHandler")]
			get {
				// The key "getDataLength.()I" joins the Java method name with its JNI signature:
				// no arguments and an int result. The virtual invoke uses ThresholdType to choose
				// virtual or non-virtual dispatch.
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getDataLength.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getCoverData, built the first time the connector is asked for it.
		/// </summary>
		static Delegate cb_getCoverData;
#pragma warning disable 0169
		static Delegate GetGetCoverDataHandler ()
		{
			if (cb_getCoverData == null)
				cb_getCoverData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCoverData);
			return cb_getCoverData;
		}

		/// <summary>
		/// Turns the managed byte array from GetCoverData into a new Java array and returns that
		/// reference to the Java caller.
		/// </summary>
		static IntPtr n_GetCoverData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetCoverData ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleCoverBox']/method[@name='getCoverData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getCoverData", "()[B", "GetGetCoverDataHandler")]
		public virtual unsafe byte[] GetCoverData ()
		{
			try {
				// The "()[B" signature means no arguments and a Java byte array result, which
				// arrives as an object reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCoverData.()[B", this, null);
				// TransferLocalRef gives the returned local reference to GetArray, which builds
				// the managed byte[] from it and takes care of releasing that reference.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the parseData callback, reused after the first lookup.
		/// </summary>
		static Delegate cb_parseData_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetParseData_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parseData_Ljava_nio_ByteBuffer_ == null)
				cb_parseData_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ParseData_Ljava_nio_ByteBuffer_);
			return cb_parseData_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java passes the ByteBuffer as a raw reference. GetObject wraps it without taking
		/// ownership, so the reference stays with the Java caller, and then the managed ParseData,
		/// or an override, runs with it.
		/// </summary>
		static void n_ParseData_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? data = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_data, JniHandleOwnership.DoNotTransfer);
			__this.ParseData (data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleCoverBox']/method[@name='parseData' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("parseData", "(Ljava/nio/ByteBuffer;)V", "GetParseData_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void ParseData (global::Java.Nio.ByteBuffer? data)
		{
			try {
				// One argument slot is allocated on the stack. A null buffer is sent as a zero
				// handle, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("parseData.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the buffer wrapper reachable until Java returns, so its handle cannot be
				// released while Java is still reading from it.
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for setJpg, created on first request and reused after that.
		/// </summary>
		static Delegate cb_setJpg_arrayB;
#pragma warning disable 0169
		static Delegate GetSetJpg_arrayBHandler ()
		{
			if (cb_setJpg_arrayB == null)
				cb_setJpg_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetJpg_arrayB);
			return cb_setJpg_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for setJpg: it converts the Java array to a managed one, calls
		/// SetJpg, then copies the managed contents back so that changes made by an override reach
		/// Java. For example, a 4-byte Java array becomes a 4-byte byte[], and a write to index 0
		/// is visible to Java after return.
		/// </summary>
		static void n_SetJpg_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetJpg (data!);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleCoverBox']/method[@name='setJpg' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("setJpg", "([B)V", "GetSetJpg_arrayBHandler")]
		public virtual unsafe void SetJpg (byte[] data)
		{
			// Creates a Java byte array holding the contents of data, so Java works on its own
			// array and not on managed memory.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setJpg.([B)V", this, __args);
			} finally {
				// Only when data is non-null are any writes Java made to its array copied back
				// into data, after which the local reference is deleted. The copy-back runs in
				// finally, so it happens even if the Java call throws.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for setPng; it mirrors cb_setJpg_arrayB.
		/// </summary>
		static Delegate cb_setPng_arrayB;
#pragma warning disable 0169
		static Delegate GetSetPng_arrayBHandler ()
		{
			if (cb_setPng_arrayB == null)
				cb_setPng_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPng_arrayB);
			return cb_setPng_arrayB;
		}

		/// <summary>
		/// Same round trip as n_SetJpg_arrayB: the Java array is converted to managed bytes, passed
		/// to SetPng, and copied back afterwards so Java sees what the override changed.
		/// </summary>
		static void n_SetPng_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetPng (data!);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleCoverBox']/method[@name='setPng' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("setPng", "([B)V", "GetSetPng_arrayBHandler")]
		public virtual unsafe void SetPng (byte[] data)
		{
			// A Java array is built from data for the "([B)V" call, the same way SetJpg does it.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPng.([B)V", this, __args);
			} finally {
				// Copies Java's changes back into the caller's array and frees the local
				// reference, but only for non-null data.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for writeData, reused once it has been created.
		/// </summary>
		static Delegate cb_writeData;
#pragma warning disable 0169
		static Delegate GetWriteDataHandler ()
		{
			if (cb_writeData == null)
				cb_writeData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WriteData);
			return cb_writeData;
		}

		/// <summary>
		/// Called by Java when a managed subclass overrides WriteData; it returns the override's
		/// bytes as a new Java array.
		/// </summary>
		static IntPtr n_WriteData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.WriteData ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleCoverBox']/method[@name='writeData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("writeData", "()[B", "GetWriteDataHandler")]
		protected override unsafe byte[] WriteData ()
		{
			try {
				// The "writeData.()[B" key selects the Java method with no arguments that returns
				// a byte array; dispatch follows ThresholdType, as for the other virtual calls
				// here.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("writeData.()[B", this, null);
				// The local reference is handed to GetArray, which builds the managed byte[] that
				// is returned.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

	}
}
