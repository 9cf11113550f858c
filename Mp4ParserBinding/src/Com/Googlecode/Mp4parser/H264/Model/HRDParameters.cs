/*
 * Exposes the fields of a Java HRDParameters object as managed properties, reading and writing
 * each field directly through JNI instead of through Java methods. Seven fields are ints and three
 * are arrays: two of int and one of boolean. The arrays are converted to and from IList on each
 * access. Every lookup goes through the static _members table, keyed by field name plus JNI type
 * descriptor. New instances come from the no-argument Java constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264.Model;

[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/model/HRDParameters", DoNotGenerateAcw=true)]
public class HRDParameters : global::Java.Lang.Object {
	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='HRDParameters']/field[@name='bit_rate_scale']"
	[Register ("bit_rate_scale")]
	public int BitRateScale {
		get {
			const string __id = "bit_rate_scale.I";
			// Reads the Java int field on each access. Nothing is cached on the managed side, so a
			// change made from Java shows up on the next read.
			var __v = _members.InstanceFields.GetInt32Value (__id, this);
			return __v;
		}
		set {
			const string __id = "bit_rate_scale.I";
			try {
				// Writes straight into the Java field. Any int is passed through here with no
				// range check.
				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='HRDParameters']/field[@name='bit_rate_value_minus1']"
	[Register ("bit_rate_value_minus1")]
	public unsafe global::System.Collections.Generic.IList<int> BitRateValueMinus1 {
		get {
			const string __id = "bit_rate_value_minus1.[I";
		try {
			// Each read fetches a fresh local reference to whatever array the Java field currently
			// holds.
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// A Java null array comes back as null even though the property type is not marked
			// nullable, so callers must check before indexing.
			if (__v.Handle == IntPtr.Zero)
				return null;
			// TransferLocalRef gives the local reference to the returned wrapper, so this frame
			// keeps none.
			return JavaArray<int>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
		}
		}
		set {
			const string __id = "bit_rate_value_minus1.[I";
			// Yields a local reference to a Java int array for value. After SetValue, the Java
			// field keeps that array reachable, so deleting the local reference in the finally
			// block below is enough.
			IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
			try {
				JniObjectReference __v = new JniObjectReference (native_value);
				try {
					_members.InstanceFields.SetValue(__id, this,  __v);
				} finally {
				}
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='HRDParameters']/field[@name='cbr_flag']"
	[Register ("cbr_flag")]
	public unsafe global::System.Collections.Generic.IList<bool> CbrFlag {
		get {
			// The descriptor [Z marks a Java boolean array, so bools are exchanged rather than
			// ints.
			const string __id = "cbr_flag.[Z";
		try {
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			if (__v.Handle == IntPtr.Zero)
				return null;
			return JavaArray<bool>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
		}
		}
		set {
			const string __id = "cbr_flag.[Z";
			// Same conversion as the BitRateValueMinus1 setter, using a Java boolean array.
			IntPtr native_value = JavaArray<bool>.ToLocalJniHandle (value);
			try {
				JniObjectReference __v = new JniObjectReference (native_value);
				try {
					_members.InstanceFields.SetValue(__id, this,  __v);
				} finally {
				}
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='HRDParameters']/field[@name='cpb_cnt_minus1']"
	[Register ("cpb_cnt_minus1")]
	public int CpbCntMinus1 {
		get {
			const string __id = "cpb_cnt_minus1.I";
			// Plain int field read, the same as BitRateScale.
			var __v = _members.InstanceFields.GetInt32Value (__id, this);
			return __v;
		}
		set {
			const string __id = "cpb_cnt_minus1.I";
			try {
				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='HRDParameters']/field[@name='cpb_removal_delay_length_minus1']"
	[Register ("cpb_removal_delay_length_minus1")]
	public int CpbRemovalDelayLengthMinus1 {
		get {
			const string __id = "cpb_removal_delay_length_minus1.I";
			// Plain int field read; the value is not checked against any other field.
			var __v = _members.InstanceFields.GetInt32Value (__id, this);
			return __v;
		}
		set {
			const string __id = "cpb_removal_delay_length_minus1.I";
			try {
				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='HRDParameters']/field[@name='cpb_size_scale']"
	[Register ("cpb_size_scale")]
	public int CpbSizeScale {
		get {
			const string __id = "cpb_size_scale.I";
			// Plain int field read, the same as BitRateScale.
			var __v = _members.InstanceFields.GetInt32Value (__id, this);
			return __v;
		}
		set {
			const string __id = "cpb_size_scale.I";
			try {
				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='HRDParameters']/field[@name='cpb_size_value_minus1']"
	[Register ("cpb_size_value_minus1")]
	public unsafe global::System.Collections.Generic.IList<int> CpbSizeValueMinus1 {
		get {
			const string __id = "cpb_size_value_minus1.[I";
		try {
			// Same null-or-wrap read path as BitRateValueMinus1.
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			if (__v.Handle == IntPtr.Zero)
				return null;
			return JavaArray<int>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
		}
		}
		set {
			const string __id = "cpb_size_value_minus1.[I";
			// Same conversion and local-reference cleanup as the BitRateValueMinus1 setter.
			IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
			try {
				JniObjectReference __v = new JniObjectReference (native_value);
				try {
					_members.InstanceFields.SetValue(__id, this,  __v);
				} finally {
				}
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='HRDParameters']/field[@name='dpb_output_delay_length_minus1']"
	[Register ("dpb_output_delay_length_minus1")]
	public int DpbOutputDelayLengthMinus1 {
		get {
			const string __id = "dpb_output_delay_length_minus1.I";
			// Plain int field read, the same as BitRateScale.
			var __v = _members.InstanceFields.GetInt32Value (__id, this);
			return __v;
		}
		set {
			const string __id = "dpb_output_delay_length_minus1.I";
			try {
				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='HRDParameters']/field[@name='initial_cpb_removal_delay_length_minus1']"
	[Register ("initial_cpb_removal_delay_length_minus1")]
	public int InitialCpbRemovalDelayLengthMinus1 {
		get {
			const string __id = "initial_cpb_removal_delay_length_minus1.I";
			// Plain int field read, the same as BitRateScale.
			var __v = _members.InstanceFields.GetInt32Value (__id, this);
			return __v;
		}
		set {
			const string __id = "initial_cpb_removal_delay_length_minus1.I";
			try {
				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='HRDParameters']/field[@name='time_offset_length']"
	[Register ("time_offset_length")]
	public int TimeOffsetLength {
		get {
			const string __id = "time_offset_length.I";
			// Plain int field read, the same as BitRateScale.
			var __v = _members.InstanceFields.GetInt32Value (__id, this);
			return __v;
		}
		set {
			const string __id = "time_offset_length.I";
			try {
				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	/// <summary>
	/// Handle of the Java HRDParameters class, hiding the base member of the same name.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// These three overrides answer from _members so the base class resolves members against this
	/// Java class and managed type.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// One table per process that binds the JNI class path to HRDParameters; all field accessors
	/// and the constructor depend on it.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/googlecode/mp4parser/h264/model/HRDParameters", typeof (HRDParameters));

	/// <summary>
	/// Wraps an existing Java object. The transfer value decides whether this wrapper takes
	/// ownership of the reference.
	/// </summary>
	protected HRDParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='HRDParameters']/constructor[@name='HRDParameters' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe HRDParameters () : base (
		(	IntPtr.Zero	),
		JniHandleOwnership.DoNotTransfer)
	{
		// Skips creation when a Java object is already attached, as when Java constructs the
		// object and activates this managed peer.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		try {
			// The ()V constructor takes no arguments, so null is passed. SetHandle runs between
			// Start and Finish so the wrapper owns the new reference before construction
			// completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}
}
