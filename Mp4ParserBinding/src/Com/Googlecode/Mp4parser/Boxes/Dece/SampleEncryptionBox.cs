using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Dece {


	/// <summary>
	/// <dl>
	///  <dt>Synopsis</dt>
	///  <dd><code/>
	///    aligned(8) class SampleEncryptionBox extends ‘uuid‘
	/// <pre>
	///    if (flags &amp;amp; 0x000002) { </pre><code/>
	///      unsigned int(8) UsesSubSampleEncryption;
	///    <code/>
	///    } else {
	///  <pre/>        unsigned int(8) UsesSubSampleEncryption;
	/// <pre>
	///    } </pre><code/>
	///    unsigned int(8) IVSize;
	///    unsigned int(8) KeyIndicatorSize;
	///    unsigned int(32) SampleCount;
	///    for (i = 1; i &lt;= SampleCount; i ; ++)
	/// <pre>
	///    { </pre><code/>
	///      unsigned int(IVSize * 8) InitializationVector
	///      if (KeyIndicatorSize == 16) 
	/// <pre>
	///      { </pre><code/>
	///        unsigned int(128) KeyIndicator;
	/// <pre>
	///      } </pre><code/>
	///      if (UsesSubSampleEncryption) 
	/// <pre>
	///      { </pre><code/>
	///        unsigned int(16) NumberOfEntries;
	/// <pre>
	///        for (j = 1; j &lt;= NumberOfEntries; ++) 
	///      { </pre><code/>
	///          unsigned int(16) BytesOfClearData;
	///          unsigned int(32) BytesOfEncryptedData;
	/// <pre>
	///        } </pre><code/>
	/// <pre>
	///      } </pre><code/>
	/// <pre>
	///    } </pre><code/>
	///  </dd>
	/// </dl>
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.dece']/class[@name='SampleEncryptionBox']"
	[global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/dece/SampleEncryptionBox", DoNotGenerateAcw=true)]
	public class SampleEncryptionBox : global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox {


		/// <summary>
		/// Hides the base class_ref so JNI lookups resolve this Java class rather than
		/// AbstractSampleEncryptionBox.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every bound class reports its own peer members, class and type. Inheriting the base
		/// values would route member lookups to the parent Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. transfer
		/// says whether this wrapper takes over the incoming reference.
		/// </summary>
		protected SampleEncryptionBox (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI class name has to match the Register attribute exactly, or every member lookup
		/// on this type fails.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/googlecode/mp4parser/boxes/dece/SampleEncryptionBox", typeof (SampleEncryptionBox));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.dece']/class[@name='SampleEncryptionBox']/constructor[@name='SampleEncryptionBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SampleEncryptionBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java instance may already be attached, for example when a subclass constructor ran
			// first. In that case a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than this class lets a managed subclass be created as
				// its own Java type.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance, which runs the Java
				// constructor on this object. TransferLocalRef makes the wrapper consume the local
				// reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
