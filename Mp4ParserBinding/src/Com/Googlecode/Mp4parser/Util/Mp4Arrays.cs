/*
 * Wraps a sealed Java helper class whose shown operations are the copyOfAndAppend overloads for
 * double, int and long arrays. Each overload copies both managed arrays into new Java arrays and
 * calls the Java static method. It turns the returned Java array into a new managed array, then
 * copies the Java argument arrays back into the caller's arrays and deletes their local
 * references. Because of params, callers can list the appended values inline: CopyOfAndAppend(new
 * long[] {1, 2}, 3, 4) sends {1, 2} and {3, 4} to Java. There is only an internal handle
 * constructor, so managed code cannot create instances.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Util {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Mp4Arrays']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/util/Mp4Arrays", DoNotGenerateAcw=true)]
	public sealed class Mp4Arrays : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class; hides the inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Directs base-class JNI calls to this class's member table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Both thresholds read _members and name this Java class and managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only this assembly can wrap a Java instance.
		/// </summary>
		internal Mp4Arrays (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/util/Mp4Arrays", typeof (Mp4Arrays));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Mp4Arrays']/method[@name='copyOfAndAppend' and count(parameter)=2 and parameter[1][@type='double[]'] and parameter[2][@type='double...']]"
		[Register ("copyOfAndAppend", "([D[D)[D", "")]
		public static unsafe double[] CopyOfAndAppend (double[] original, params double[] toAppend)
		{
			// Both arrays are copied to Java before the call. With params, a call that gives no
			// extra values passes an empty toAppend, while an explicit null reaches Java as a null
			// reference.
			var native_original = JNIEnv.NewArray (original);
			var native_toAppend = JNIEnv.NewArray (toAppend);
			try {
				 var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_original);
				__args [1] = new JniArgumentValue (native_toAppend);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("copyOfAndAppend.([D[D)[D", __args);
				// GetArray builds a new managed double[] from the returned Java array and takes
				// over its local reference, so the result never shares storage with original.
				return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
				// Copies any changes Java made back into original and frees its local reference;
				// the null check covers the case where no Java array was made.
				if (original != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_original, original);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_original);
				}
				// Same write-back and release for toAppend.
				if (toAppend != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_toAppend, toAppend);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_toAppend);
				}
				// Keeps both managed arrays alive until the copy-back has finished.
				global::System.GC.KeepAlive (original);
				global::System.GC.KeepAlive (toAppend);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Mp4Arrays']/method[@name='copyOfAndAppend' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='int...']]"
		[Register ("copyOfAndAppend", "([I[I)[I", "")]
		public static unsafe int[] CopyOfAndAppend (int[] original, params int[] toAppend)
		{
			// Int version of the same steps: copy both arrays to Java, call, then copy back.
			var native_original = JNIEnv.NewArray (original);
			var native_toAppend = JNIEnv.NewArray (toAppend);
			try {
				 var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_original);
				__args [1] = new JniArgumentValue (native_toAppend);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("copyOfAndAppend.([I[I)[I", __args);
				// The result is a fresh managed int[] made from the Java return value.
				return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				// Write-back and release of original, skipped when it was null.
				if (original != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_original, original);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_original);
				}
				// Write-back and release of toAppend, skipped when it was null.
				if (toAppend != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_toAppend, toAppend);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_toAppend);
				}
				global::System.GC.KeepAlive (original);
				global::System.GC.KeepAlive (toAppend);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Mp4Arrays']/method[@name='copyOfAndAppend' and count(parameter)=2 and parameter[1][@type='long[]'] and parameter[2][@type='long...']]"
		[Register ("copyOfAndAppend", "([J[J)[J", "")]
		public static unsafe long[] CopyOfAndAppend (long[] original, params long[] toAppend)
		{
			// Long version; both arrays go to Java as long[] local references.
			var native_original = JNIEnv.NewArray (original);
			var native_toAppend = JNIEnv.NewArray (toAppend);
			try {
				 var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_original);
				__args [1] = new JniArgumentValue (native_toAppend);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("copyOfAndAppend.([J[J)[J", __args);
				// The result is a fresh managed long[] made from the Java return value.
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
				// Write-back and release of original, skipped when it was null.
				if (original != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_original, original);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_original);
				}
				// Write-back and release of toAppend, skipped when it was null.
				if (toAppend != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_toAppend, toAppend);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_toAppend);
				}
				// Keeps both arrays alive until the finally block is done with them.
				global::System.GC.KeepAlive (original);
				global::System.GC.KeepAlive (toAppend);
			}
		}

	}
}
