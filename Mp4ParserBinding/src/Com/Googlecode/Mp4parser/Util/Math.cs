/*
 * Wraps a Java utility class that offers static gcd and lcm operations in int, long and long-array
 * overloads. Each call packs its arguments into a stack-allocated JniArgumentValue buffer and
 * invokes the Java static method picked by its name-plus-signature string through _members. The
 * arithmetic runs in Java, so results and overflow follow the Java code. Inside this namespace the
 * name Math resolves to this class and not to System.Math, so code here that needs System.Math
 * must qualify it.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Util {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/util/Math", DoNotGenerateAcw=true)]
	public class Math : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class; hides the inherited class_ref for code in this assembly.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Points base-class JNI calls at this class's member table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Both thresholds come from _members and always name this Java class and managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object with the ownership given by transfer.
		/// </summary>
		protected Math (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every static call below resolves its method through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/util/Math", typeof (Math));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']/constructor[@name='Math' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Math () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when this peer wraps a Java object that was created first;
			// skip making another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The handle is attached before FinishCreateInstance runs the Java constructor, so
				// the peer is bound during construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']/method[@name='gcd' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("gcd", "(II)I", "")]
		public static unsafe int Gcd (int a, int b)
		{
			try {
				 var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (a);
				__args [1] = new JniArgumentValue (b);
				var __rm = _members.StaticMethods.InvokeInt32Method ("gcd.(II)I", __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']/method[@name='gcd' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("gcd", "(JJ)J", "")]
		public static unsafe long Gcd (long a, long b)
		{
			// J is the JNI code for long; Gcd(12L, 18L) calls gcd.(JJ)J, and int arguments that C#
			// widens to long reach this overload only when the other argument is already long.
			try {
				 var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (a);
				__args [1] = new JniArgumentValue (b);
				var __rm = _members.StaticMethods.InvokeInt64Method ("gcd.(JJ)J", __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']/method[@name='lcm' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("lcm", "(II)I", "")]
		public static unsafe int Lcm (int a, int b)
		{
			// Int lcm; any overflow happens in Java and is returned as is.
			try {
				 var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (a);
				__args [1] = new JniArgumentValue (b);
				var __rm = _members.StaticMethods.InvokeInt32Method ("lcm.(II)I", __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']/method[@name='lcm' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("lcm", "(JJ)J", "")]
		public static unsafe long Lcm (long a, long b)
		{
			// Long overload of lcm; same dispatch as the long Gcd.
			try {
				 var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (a);
				__args [1] = new JniArgumentValue (b);
				var __rm = _members.StaticMethods.InvokeInt64Method ("lcm.(JJ)J", __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']/method[@name='lcm' and count(parameter)=1 and parameter[1][@type='long[]']]"
		[Register ("lcm", "([J)J", "")]
		public static unsafe long Lcm (long[] input)
		{
			// Copies input into a new Java long[] before the call; a null input becomes a Java
			// null reference.
			var native_input = JNIEnv.NewArray (input);
			try {
				 var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_input);
				var __rm = _members.StaticMethods.InvokeInt64Method ("lcm.([J)J", __args);
				return __rm;
			} finally {
				// Writes back any element changes Java made into input, then frees the local
				// reference; the null check skips both when no Java array was made.
				if (input != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_input, input);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_input);
				}
				// Keeps input reachable until the copy-back has finished.
				global::System.GC.KeepAlive (input);
			}
		}

	}
}
