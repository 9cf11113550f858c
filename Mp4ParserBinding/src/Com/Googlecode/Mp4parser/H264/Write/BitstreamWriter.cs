// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264.Write {

	/// <summary>
	/// Binds a Java bit writer. Only the wrapping constructor is declared, so instances come from
	/// wrapping Java objects, not from construction in .NET.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/write/BitstreamWriter", DoNotGenerateAcw=true)]
	public class BitstreamWriter : global::Java.Lang.Object {
		/// <summary>
		/// Cache resolving each writer method below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/write/BitstreamWriter", typeof (BitstreamWriter));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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
		/// The only constructor: it attaches to an existing Java writer according to transfer.
		/// </summary>
		protected BitstreamWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("flush", "()V", "")]
		public virtual unsafe void Flush ()
		{
			const string __id = "flush.()V";
			try {
				JniArgumentValue* __args = null;
				// Forwards to Java flush() on the wrapped writer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Register ("write1Bit", "(I)V", "")]
		public virtual unsafe void Write1Bit (int value)
		{
			const string __id = "write1Bit.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int passes to Java write1Bit unchanged, with no range check here.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Register ("writeByte", "(I)V", "")]
		public virtual unsafe void WriteByte (int b)
		{
			const string __id = "writeByte.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed as given. No masking to a byte happens on this side.
				__args [0] = new JniArgumentValue (b);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Register ("writeNBit", "(JI)V", "")]
		public virtual unsafe void WriteNBit (long value, int n)
		{
			const string __id = "writeNBit.(JI)V";
			try {
				// Two slots in the (JI)V order: the 64-bit value first, then the int count n. .NET
				// long and Java long are both 64-bit.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (value);
				__args [1] = new JniArgumentValue (n);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Register ("writeRemainingZero", "()V", "")]
		public virtual unsafe void WriteRemainingZero ()
		{
			const string __id = "writeRemainingZero.()V";
			try {
				JniArgumentValue* __args = null;
				// Forwards to Java writeRemainingZero() with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}
}
