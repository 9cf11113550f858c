/*
 * Exposes a Java composition-time sample extension to .NET. Each Java field and method access goes
 * through the shared _members table, so the managed object wraps a Java peer. Managed code gets
 * instances from the parameterless constructor or the static Create factory, and reads the offset
 * through CompositionTimeOffset. It can also read or replace the static Java map behind Pool.
 * GetGetCompositionTimeOffsetHandler and n_GetCompositionTimeOffset carry calls the other way, so
 * Java calls to getCompositionTimeOffset reach an override in a managed subclass.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Mp4parser.Streaming.Extensions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='CompositionTimeSampleExtension']"
	[global::Android.Runtime.Register ("com/mp4parser/streaming/extensions/CompositionTimeSampleExtension", DoNotGenerateAcw=true)]
	public class CompositionTimeSampleExtension : global::Java.Lang.Object, global::Com.Mp4parser.Streaming.ISampleExtension {
		/// <summary>
		/// Cached marshalling delegate for Java-to-managed calls of getCompositionTimeOffset;
		/// GetGetCompositionTimeOffsetHandler fills it on first use.
		/// </summary>
		static global::System.Delegate cb_getCompositionTimeOffset;

	// Metadata.xml XPath field reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='CompositionTimeSampleExtension']/field[@name='pool']"
		[Register ("pool")]
		public static global::System.Collections.IDictionary Pool {
			// Each read fetches the Java static field again and passes its local reference to a
			// new dictionary wrapper, which owns that reference from then on.
			get { return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.StaticFields.GetObjectValue ("pool.Ljava/util/Map;").Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The managed dictionary becomes a temporary local JNI reference, which the
				// finally block deletes whether or not the field store succeeds; the Java field
				// holds its own reference to the stored map.
				global::System.IntPtr local_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
			try {
				_members.StaticFields.SetValue ("pool.Ljava/util/Map;", new global::Java.Interop.JniObjectReference (local_value));
			} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Raw JNI handle of the bound Java class, read from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the bound Java class and this managed type to
		/// the Java.Lang.Object base.
		/// </summary>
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

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected CompositionTimeSampleExtension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='CompositionTimeSampleExtension']/constructor[@name='CompositionTimeSampleExtension' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CompositionTimeSampleExtension () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already bound to this instance, so no second
			// Java object is built.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() instead of the bound type lets a managed subclass get a Java
				// peer of its own type; the handle is attached before FinishCreateInstance runs
				// the Java constructor.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static global::System.Delegate GetGetCompositionTimeOffsetHandler ()
		{
			// The delegate is built once and then reused; the Register attribute on the getter
			// names this method so the runtime can fetch it when it registers native callbacks.
			if (cb_getCompositionTimeOffset == null)
				cb_getCompositionTimeOffset = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCompositionTimeOffset);
			return cb_getCompositionTimeOffset;
		}

		static int n_GetCompositionTimeOffset (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java this-reference without taking ownership of
			// it, then reads the virtual property so a managed override answers the Java call.
			global::Com.Mp4parser.Streaming.Extensions.CompositionTimeSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.CompositionTimeSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CompositionTimeOffset;
		}

		public virtual unsafe int CompositionTimeOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='CompositionTimeSampleExtension']/method[@name='getCompositionTimeOffset' and count(parameter)=0]"
			[Register ("getCompositionTimeOffset", "()I", "GetGetCompositionTimeOffsetHandler")]
			get {
				try {
					// Calls getCompositionTimeOffset virtually on the Java object, so a Java
					// subclass override also applies.
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getCompositionTimeOffset.()I", this, null);
					return __ret;
				} finally {
				}
			}
		}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='CompositionTimeSampleExtension']/method[@name='create' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("create", "(I)Lcom/mp4parser/streaming/extensions/CompositionTimeSampleExtension;", "")]
		public unsafe static global::Com.Mp4parser.Streaming.Extensions.CompositionTimeSampleExtension Create (int offset)
		{
			try {
				// The single int offset goes into a one-slot argument array on the stack; the
				// returned local reference passes to the wrapper, which owns it from then on.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (offset);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(I)Lcom/mp4parser/streaming/extensions/CompositionTimeSampleExtension;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.CompositionTimeSampleExtension> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type; every Java field, method and public
		/// constructor call in the class goes through this table.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/extensions/CompositionTimeSampleExtension", typeof (CompositionTimeSampleExtension));
	}
}
