/*
 * Presents a Java ScalingMatrix object to .NET, with its two ScalingList array fields exposed as
 * IList properties that read and write the Java object over JNI. Nothing is cached on the managed
 * side. Each get fetches the current Java array through the static _members table. Each set builds
 * a Java array from the list, stores it and drops the temporary reference. The properties need a
 * Java object behind Handle, which the parameterless constructor creates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Googlecode.Mp4parser.H264.Model
{
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/model/ScalingMatrix", DoNotGenerateAcw=true)]
	public class ScalingMatrix : global::Java.Lang.Object
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ScalingMatrix']/field[@name='ScalingList4x4']"
		[Register ("ScalingList4x4")]
		public global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList> ScalingList4x4 {
			get {
				// The key is the Java field name, a dot, then its JNI type signature, here an
				// array of ScalingList objects. TransferLocalRef passes the fresh local reference
				// from GetObjectValue to FromJniHandle to manage.
				return global::Android.Runtime.JavaArray<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList>.FromJniHandle (_members.InstanceFields.GetObjectValue ("ScalingList4x4.[Lcom/googlecode/mp4parser/h264/model/ScalingList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				// The list becomes a Java array under a local reference. The finally block deletes
				// that reference even if SetValue throws; once stored, the Java field holds the
				// array on its own.
				IntPtr native_value = global::Android.Runtime.JavaArray<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("ScalingList4x4.[Lcom/googlecode/mp4parser/h264/model/ScalingList;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ScalingMatrix']/field[@name='ScalingList8x8']"
		[Register ("ScalingList8x8")]
		public global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList> ScalingList8x8 {
			get {
				// Same pattern as ScalingList4x4 but on the separate 8x8 field, so setting one
				// list leaves the other unchanged.
				return global::Android.Runtime.JavaArray<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList>.FromJniHandle (_members.InstanceFields.GetObjectValue ("ScalingList8x8.[Lcom/googlecode/mp4parser/h264/model/ScalingList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "AvoidRedundancyInPropertyNameRule",
			    Justification = "Consistency in generated names is preferred over minor String optimizations")]
			set {
				IntPtr native_value = global::Android.Runtime.JavaArray<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("ScalingList8x8.[Lcom/googlecode/mp4parser/h264/model/ScalingList;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				// Java class handle resolved by _members for the registered class name; static and
				// shared by every instance.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ScalingMatrix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Pairs the JNI class name with the managed type. Every field access, the constructor and
		/// class_ref resolve through this one static table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/model/ScalingMatrix", typeof (ScalingMatrix));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ScalingMatrix']/constructor[@name='ScalingMatrix' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ScalingMatrix () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Handle is already attached when the body runs, no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The Java object is allocated for the runtime type, bound to this peer by
				// SetHandle, and only then does FinishCreateInstance run the no-argument Java
				// constructor.
				JniObjectReference peerReference  = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}

}
