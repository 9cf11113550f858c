/*
 * Gives .NET code access to a Java box whose settings are held as numbered fields. Each property
 * or setter forwards one call to the matching Java getter or setter through the shared _members
 * table. The values live only in the Java object and the wrapper keeps no copy, so every read and
 * write crosses JNI. Several getters return long while the matching Java setters take int, and
 * those setters appear as separate Set methods instead of property setters.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Apple {
	/// <summary>
	/// The class is sealed and its Register attributes name no callback handler, so Java never
	/// calls back into managed code for this type; calls only go from .NET to Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/apple/AppleLosslessSpecificBox", DoNotGenerateAcw=true)]
	public sealed class AppleLosslessSpecificBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// JNI class handle of the Java class, shared by all instances.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this type's member table as the instance's peer members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Instance reference stored in this type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both read from _members, so they always describe the
		/// same Java class and managed type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Internal rather than protected: since the class is sealed, only this assembly and the
		/// runtime can wrap an existing Java reference as this type.
		/// </summary>
		internal AppleLosslessSpecificBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/constructor[@name='AppleLosslessSpecificBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleLosslessSpecificBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops if a Java object has already been attached, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object and takes over its local reference, then lets
				// FinishCreateInstance run the Java no-argument constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getBitRate' and count(parameter)=0]"
		public unsafe long BitRate {
			// Read-only here because the Java getter returns long ("()J") while setBitRate takes
			// int ("(I)V"). A C# property has one type, so the setter is SetBitRate further down.
			[global::Android.Runtime.Register ("getBitRate", "()J", "")]
			get {
				const string __id = "getBitRate.()J";
				try {
					// The "name.signature" key picks the Java method; the call is made on this
					// object's Java peer, and the long it returns is passed back unchanged.
					long __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getChannels' and count(parameter)=0]"
		public unsafe int Channels {
			// Getter and setter share the int type ("()I" and "(I)V"), so both sit on one
			// property. Any int is passed through to Java, and any range check is up to the Java
			// setter.
			[global::Android.Runtime.Register ("getChannels", "()I", "")]
			get {
				const string __id = "getChannels.()I";
				try {
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setChannels", "(I)V", "")]
			set {
				const string __id = "setChannels.(I)V";
				try {
					// Packs the int into the single JNI argument slot; stackalloc keeps that
					// one-slot array on the stack for just this call.
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			// Answers the base box's ContentSize from the Java getContentSize, with no managed
			// logic in between.
			[global::Android.Runtime.Register ("getContentSize", "()J", "")]
			get {
				const string __id = "getContentSize.()J";
				try {
					long __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getHistoryMult' and count(parameter)=0]"
		public unsafe int HistoryMult {
			// An int getter and setter pair, forwarded like Channels.
			[global::Android.Runtime.Register ("getHistoryMult", "()I", "")]
			get {
				const string __id = "getHistoryMult.()I";
				try {
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setHistoryMult", "(I)V", "")]
			set {
				const string __id = "setHistoryMult.(I)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getInitialHistory' and count(parameter)=0]"
		public unsafe int InitialHistory {
			// An int getter and setter pair, forwarded like Channels.
			[global::Android.Runtime.Register ("getInitialHistory", "()I", "")]
			get {
				const string __id = "getInitialHistory.()I";
				try {
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setInitialHistory", "(I)V", "")]
			set {
				const string __id = "setInitialHistory.(I)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getKModifier' and count(parameter)=0]"
		public unsafe int KModifier {
			// An int getter and setter pair, forwarded like Channels.
			[global::Android.Runtime.Register ("getKModifier", "()I", "")]
			get {
				const string __id = "getKModifier.()I";
				try {
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setKModifier", "(I)V", "")]
			set {
				const string __id = "setKModifier.(I)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getMaxCodedFrameSize' and count(parameter)=0]"
		public unsafe long MaxCodedFrameSize {
			// Read-only for the same reason as BitRate: the Java getter returns long but
			// setMaxCodedFrameSize takes int, so writes go through SetMaxCodedFrameSize.
			[global::Android.Runtime.Register ("getMaxCodedFrameSize", "()J", "")]
			get {
				const string __id = "getMaxCodedFrameSize.()J";
				try {
					long __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getMaxSamplePerFrame' and count(parameter)=0]"
		public unsafe long MaxSamplePerFrame {
			// Long getter with an int setter, exposed as SetMaxSamplePerFrame.
			[global::Android.Runtime.Register ("getMaxSamplePerFrame", "()J", "")]
			get {
				const string __id = "getMaxSamplePerFrame.()J";
				try {
					long __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getSampleRate' and count(parameter)=0]"
		public unsafe long SampleRate {
			// Long getter with an int setter, exposed as SetSampleRate.
			[global::Android.Runtime.Register ("getSampleRate", "()J", "")]
			get {
				const string __id = "getSampleRate.()J";
				try {
					long __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getSampleSize' and count(parameter)=0]"
		public unsafe int SampleSize {
			// An int getter and setter pair, forwarded like Channels.
			[global::Android.Runtime.Register ("getSampleSize", "()I", "")]
			get {
				const string __id = "getSampleSize.()I";
				try {
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setSampleSize", "(I)V", "")]
			set {
				const string __id = "setSampleSize.(I)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getUnknown1' and count(parameter)=0]"
		public unsafe int Unknown1 {
			// An int getter and setter pair, forwarded like the other int properties.
			[global::Android.Runtime.Register ("getUnknown1", "()I", "")]
			get {
				const string __id = "getUnknown1.()I";
				try {
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setUnknown1", "(I)V", "")]
			set {
				const string __id = "setUnknown1.(I)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getUnknown2' and count(parameter)=0]"
		public unsafe int Unknown2 {
			// An int getter and setter pair, forwarded like the other int properties.
			[global::Android.Runtime.Register ("getUnknown2", "()I", "")]
			get {
				const string __id = "getUnknown2.()I";
				try {
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setUnknown2", "(I)V", "")]
			set {
				const string __id = "setUnknown2.(I)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			// There is no managed override path here, so this only forwards the buffer to the Java
			// _parseDetails.
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null buffer is passed as IntPtr.Zero, a Java null.
				__args [0] = new global::Java.Interop.JniArgumentValue (content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Holds content alive until the Java call returns, so its handle stays valid while
				// Java may use it.
				global::System.GC.KeepAlive (content);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Same null-to-IntPtr.Zero rule as _parseDetails; byteBuffer is likewise kept
				// alive until the call returns.
				__args [0] = new global::Java.Interop.JniArgumentValue (byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='setBitRate' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setBitRate", "(I)V", "")]
		public unsafe void SetBitRate (int bitRate)
		{
			// Takes int while BitRate reads long, so values above int.MaxValue can be read through
			// this wrapper but not written through it.
			const string __id = "setBitRate.(I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (bitRate);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='setMaxCodedFrameSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setMaxCodedFrameSize", "(I)V", "")]
		public unsafe void SetMaxCodedFrameSize (int maxCodedFrameSize)
		{
			// The int parameter caps what can be written, while MaxCodedFrameSize reads back as
			// long.
			const string __id = "setMaxCodedFrameSize.(I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (maxCodedFrameSize);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='setMaxSamplePerFrame' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setMaxSamplePerFrame", "(I)V", "")]
		public unsafe void SetMaxSamplePerFrame (int maxSamplePerFrame)
		{
			// The int parameter caps what can be written, while MaxSamplePerFrame reads back as
			// long.
			const string __id = "setMaxSamplePerFrame.(I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (maxSamplePerFrame);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='setSampleRate' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setSampleRate", "(I)V", "")]
		public unsafe void SetSampleRate (int sampleRate)
		{
			// The int parameter caps what can be written, while SampleRate reads back as long.
			const string __id = "setSampleRate.(I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (sampleRate);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Member table binding the Java class name to this type; every property and method above
		/// looks up its Java method here by its "name.signature" key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/apple/AppleLosslessSpecificBox", typeof (AppleLosslessSpecificBox));
	}
}
