/*
 * Lets managed code call Java objects that implement the DeclareAnnotation, DeclareError and
 * DeclareMixin interfaces of org.mp4parser.aspectj.lang.annotation through their C# interfaces,
 * with one invoker class per interface. Each constructor first checks that the handle is an
 * instance of its Java interface, then keeps a global reference to the object's runtime class.
 * Each member looks up its JNI method ID against that class on first use and caches it for the
 * instance. Outgoing calls go through JNIEnv.Call*Method and take ownership of any returned local
 * reference, so the reference is released. The static n_* methods serve the reverse direction:
 * they find the managed peer of a native this pointer and turn the managed result into a new JNI
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <summary>
    /// Invoker for DeclareAnnotation: it lets managed code treat any existing Java object
    /// implementing that interface as an IDeclareAnnotation. DoNotGenerateAcw means no Java
    /// callable wrapper is produced for this class, so it can only wrap objects that already exist
    /// on the Java side.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("org/mp4parser/aspectj/lang/annotation/DeclareAnnotation", DoNotGenerateAcw = true)]
    internal class IDeclareAnnotationInvoker : global::Java.Lang.Object, global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotation
    {
        /// <summary>
        /// Global reference to the runtime class of the wrapped object, not to the interface. The
        /// constructor sets it and Dispose releases it, and every GetMethodID below resolves
        /// against it, so it must be nonzero before any member is called.
        /// </summary>
        IntPtr class_ref;
        /// <summary>
        /// The Java interface type itself, read from the shared _members. Unlike class_ref it is
        /// the same for all instances, and it is the type Validate tests handles against.
        /// </summary>
        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Hands the base class the shared _members, so it resolves this peer's Java type as
            // DeclareAnnotation.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            // Reports the per-instance runtime class held in class_ref to the Java.Lang.Object
            // base.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            // Reports the managed type registered in _members, which is this invoker class.
            get { return _members.ManagedPeerType; }
        }

        public static new global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotation? GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            // Hides the base GetObject so that callers get the result typed as the interface. The
            // transfer argument decides whether the wrapper takes over the handle; for example,
            // TransferLocalRef lets it release a local reference it was given.
            return global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotation>(handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Validate runs as the argument to the base constructor, so the check happens before
            // the base takes the handle. For a handle whose class is java.lang.String, the message
            // reads "Unable to convert instance of type 'java.lang.String' to type
            // 'org.mp4parser.aspectj.lang.annotation.DeclareAnnotation'."
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.mp4parser.aspectj.lang.annotation.DeclareAnnotation"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Deletes the class reference first and zeroes it, so a second Dispose call skips the
            // delete. The base then releases the object handle.
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }
        
        public IDeclareAnnotationInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference, which is valid only in the current JNI
            // frame. It is promoted to a global reference so it lasts across calls, and the local
            // one is deleted at once so it does not hold a slot in the local reference table.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
        }
        
        /// <summary>
        /// Delegate for n_Value; it stays null until the handler is first requested.
        /// </summary>
        static global::System.Delegate? cb_value;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate once and returns the same instance on every later call.
        /// _JniMarshal_PP_L gives its shape: two pointers in (the JNI environment and this) and one
        /// reference out.
        /// </summary>
        static global::System.Delegate GetValueHandler ()
        {
            if (cb_value == null)
                cb_value = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Value);
            return cb_value;
        }

        /// <summary>
        /// Entry point for calls from the Java side. It finds the managed peer of native__this with
        /// DoNotTransfer because that reference belongs to the caller's frame, calls Value, and
        /// returns the result as a new Java string local reference.
        /// </summary>
        static IntPtr n_Value (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotation __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString (__this.Value ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID for value. Zero means it has not been looked up yet; once set, it is
        /// reused for every later Value call on this instance.
        /// </summary>
        IntPtr id_value;
        
        public unsafe string Value ()
        {
            // The descriptor "()Ljava/lang/String;" means no parameters and a java.lang.String
            // result.
            if (id_value == IntPtr.Zero)
                id_value = JNIEnv.GetMethodID (class_ref, "value", "()Ljava/lang/String;");
            try {
                 // With TransferLocalRef, GetString takes ownership of the local reference
                 // returned by CallObjectMethod and deletes it after copying the text into a .NET
                 // string, so repeated calls do not pile up local references.
                 return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_value), JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        /// <summary>
        /// Delegate for n_AnnotationType, created the same lazy way as cb_value.
        /// </summary>
        static global::System.Delegate? cb_annotationType;
#pragma warning disable 0169
        static global::System.Delegate GetAnnotationTypeHandler ()
        {
            if (cb_annotationType == null)
                cb_annotationType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AnnotationType);
            return cb_annotationType;
        }

        /// <summary>
        /// Reverse path for annotationType. ToLocalJniHandle turns the managed Class wrapper back
        /// into a fresh local reference for the Java caller.
        /// </summary>
        static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotation __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID for annotationType; zero means it has not been resolved yet.
        /// </summary>
        IntPtr id_annotationType;
        
        public unsafe global::Java.Lang.Class AnnotationType ()
        {
            if (id_annotationType == IntPtr.Zero)
                id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
            try {
                // Wraps the returned class handle as a Java.Lang.Class. TransferLocalRef gives the
                // wrapper ownership of the local reference that came out of the call.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Class>(JNIEnv.CallObjectMethod  (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        /// <summary>
        /// Delegate for n_Equals_Ljava_lang_Object_. Its marshal shape _JniMarshal_PPL_Z adds one
        /// reference parameter and returns a boolean.
        /// </summary>
        static global::System.Delegate? cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
        static global::System.Delegate GetEquals_Ljava_lang_Object_Handler ()
        {
            if (cb_equals_Ljava_lang_Object_ == null)
                cb_equals_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
            return cb_equals_Ljava_lang_Object_;
        }

        /// <summary>
        /// native_obj is zero when the Java caller passes null; GetObject then yields null, which
        /// is handed on to Equals. Both handles use DoNotTransfer because the caller's frame owns
        /// them.
        /// </summary>
        static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotation __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.Equals (obj);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_equals_Ljava_lang_Object_;
        
        public unsafe bool Equals (global::Java.Lang.Object? obj)
        {
            if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
                id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
            try {
                // One slot for the single argument of equals. The JValue built from obj carries
                // that object's JNI handle.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (obj);
                bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_equals_Ljava_lang_Object_, __args);
                return __ret;
            } finally {
            }
        }

        /// <summary>
        /// Delegate for n_GetHashCode. Its shape _JniMarshal_PP_I returns an int, so no reference
        /// conversion is needed on the way back.
        /// </summary>
        static global::System.Delegate? cb_hashCode;
#pragma warning disable 0169
        static global::System.Delegate GetGetHashCodeHandler ()
        {
            if (cb_hashCode == null)
                cb_hashCode = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
            return cb_hashCode;
        }

        static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotation __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Returns the int from the managed peer directly; a primitive needs no JNI reference.
            return __this.GetHashCode ();
        }
#pragma warning restore 0169

        IntPtr id_hashCode;
        
        public unsafe int GetHashCode ()
        {
            if (id_hashCode == IntPtr.Zero)
                id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
            try {
                return JNIEnv.CallIntMethod  (Handle, id_hashCode);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for n_ToString, built once on first request.
        /// </summary>
        static global::System.Delegate? cb_toString;
#pragma warning disable 0169
        static global::System.Delegate GetToStringHandler ()
        {
            if (cb_toString == null)
                cb_toString = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
            return cb_toString;
        }

        static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotation __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Turns the managed string into a new Java string local reference that the caller
            // receives.
            return JNIEnv.NewString (__this.ToString ());
        }
#pragma warning restore 0169

        IntPtr id_toString;
        
        public unsafe string ToString ()
        {
            if (id_toString == IntPtr.Zero)
                id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
            try {
                 // Same conversion as Value: the local reference for the returned Java string is
                 // owned by GetString and freed after the copy.
                 return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        /// <summary>
        /// Binds the JNI type name to this invoker's managed type. JniPeerMembers, ThresholdType
        /// and java_class_ref all read it, and as a static initializer it is set before any of them
        /// can run.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/mp4parser/aspectj/lang/annotation/DeclareAnnotation", typeof (IDeclareAnnotationInvoker));
    }
}

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <summary>
    /// Invoker for DeclareError, built the same way as the DeclareAnnotation invoker. Its Validate
    /// tests against DeclareError, so an object is accepted only if its Java class implements that
    /// interface.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("org/mp4parser/aspectj/lang/annotation/DeclareError", DoNotGenerateAcw = true)]
    internal class IDeclareErrorInvoker : global::Java.Lang.Object, global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareError
    {
        /// <summary>
        /// Per-instance class reference. Two invokers wrapping objects of different Java classes
        /// hold different class references and resolve their own method IDs against them.
        /// </summary>
        IntPtr class_ref;
        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Hides the base GetObject to return the result typed as IDeclareError.
        /// </summary>
        public static new global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareError? GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareError>(handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // The type check happens before the base constructor stores the handle, so an
            // unsuitable object throws InvalidCastException naming both its Java class and
            // DeclareError.
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.mp4parser.aspectj.lang.annotation.DeclareError"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Release order matters: the class reference is freed here while the object handle is
            // still alive, and the base disposes the handle afterwards.
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }
        
        public IDeclareErrorInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Reads the class from the handle the base has just stored. The global reference is
            // kept and the temporary local reference is freed right away.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
        }
        
        static global::System.Delegate? cb_value;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates the delegate that lets native code reach n_Value, and reuses it
        /// afterwards.
        /// </summary>
        static global::System.Delegate GetValueHandler ()
        {
            if (cb_value == null)
                cb_value = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Value);
            return cb_value;
        }

        static IntPtr n_Value (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves the caller's reference untouched. The string returned from the
            // managed Value becomes a new local reference for Java.
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareError __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareError> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString (__this.Value ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for value, resolved on the first Value call and kept for the life of this
        /// instance.
        /// </summary>
        IntPtr id_value;
        
        public unsafe string Value ()
        {
            if (id_value == IntPtr.Zero)
                id_value = JNIEnv.GetMethodID (class_ref, "value", "()Ljava/lang/String;");
            try {
                 // The returned Java string reference is released by GetString once its text has
                 // been copied.
                 return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_value), JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        static global::System.Delegate? cb_annotationType;
#pragma warning disable 0169
        static global::System.Delegate GetAnnotationTypeHandler ()
        {
            if (cb_annotationType == null)
                cb_annotationType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AnnotationType);
            return cb_annotationType;
        }

        static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareError __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareError> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The managed Class result goes back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
        }
#pragma warning restore 0169

        IntPtr id_annotationType;
        
        public unsafe global::Java.Lang.Class AnnotationType ()
        {
            if (id_annotationType == IntPtr.Zero)
                id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
            try {
                // The returned Class handle's local reference passes to the new wrapper via
                // TransferLocalRef.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Class>(JNIEnv.CallObjectMethod  (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        static global::System.Delegate? cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
        static global::System.Delegate GetEquals_Ljava_lang_Object_Handler ()
        {
            if (cb_equals_Ljava_lang_Object_ == null)
                cb_equals_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
            return cb_equals_Ljava_lang_Object_;
        }

        static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareError __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareError> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // A zero native_obj, meaning Java null, becomes a null obj before the managed Equals
            // is called.
            global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.Equals (obj);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_equals_Ljava_lang_Object_;
        
        public unsafe bool Equals (global::Java.Lang.Object? obj)
        {
            if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
                id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
            try {
                JValue* __args = stackalloc JValue [1];
                // The single argument slot is filled from obj's handle before the boolean call.
                __args [0] = new JValue (obj);
                bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_equals_Ljava_lang_Object_, __args);
                return __ret;
            } finally {
            }
        }

        static global::System.Delegate? cb_hashCode;
#pragma warning disable 0169
        static global::System.Delegate GetGetHashCodeHandler ()
        {
            if (cb_hashCode == null)
                cb_hashCode = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
            return cb_hashCode;
        }

        static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareError __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareError> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The hash value comes straight from the managed peer as a plain int.
            return __this.GetHashCode ();
        }
#pragma warning restore 0169

        IntPtr id_hashCode;
        
        public unsafe int GetHashCode ()
        {
            if (id_hashCode == IntPtr.Zero)
                id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
            try {
                // No lookup is done after the first call; the cached ID is passed with the handle
                // each time.
                return JNIEnv.CallIntMethod  (Handle, id_hashCode);
            } finally {
            }
        }

        static global::System.Delegate? cb_toString;
#pragma warning disable 0169
        static global::System.Delegate GetToStringHandler ()
        {
            if (cb_toString == null)
                cb_toString = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
            return cb_toString;
        }

        static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareError __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareError> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The managed ToString result is turned into a Java string reference for the caller.
            return JNIEnv.NewString (__this.ToString ());
        }
#pragma warning restore 0169

        IntPtr id_toString;
        
        public unsafe string ToString ()
        {
            if (id_toString == IntPtr.Zero)
                id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
            try {
                 // The result reference is handed to GetString, which frees it after copying.
                 return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        /// <summary>
        /// Shared peer information for DeclareError; both the Validate check and JniPeerMembers
        /// depend on it.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/mp4parser/aspectj/lang/annotation/DeclareError", typeof (IDeclareErrorInvoker));
    }
}

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <summary>
    /// Invoker for DeclareMixin. Besides value it exposes interfaces, which returns an array of
    /// Class objects, and that array needs its own conversion in each direction.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("org/mp4parser/aspectj/lang/annotation/DeclareMixin", DoNotGenerateAcw = true)]
    internal class IDeclareMixinInvoker : global::Java.Lang.Object, global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin
    {
        /// <summary>
        /// Global reference to the wrapped object's class, valid from the constructor until
        /// Dispose.
        /// </summary>
        IntPtr class_ref;
        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Hides the base GetObject so the result is typed as IDeclareMixin.
        /// </summary>
        public static new global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin? GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin>(handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Rejects any handle whose object is not an instance of DeclareMixin before the base
            // class takes it over.
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.mp4parser.aspectj.lang.annotation.DeclareMixin"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Zeroing after the delete means a repeated Dispose does not release the same global
            // reference twice.
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }
        
        public IDeclareMixinInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The class must be captured after the base constructor has run, because it is read
            // from this object's own handle.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
        }
        
        /// <summary>
        /// Delegate for n_Interfaces, created on first request and reused afterwards.
        /// </summary>
        static global::System.Delegate? cb_interfaces;
#pragma warning disable 0169
        static global::System.Delegate GetInterfacesHandler ()
        {
            if (cb_interfaces == null)
                cb_interfaces = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Interfaces);
            return cb_interfaces;
        }

        /// <summary>
        /// Reverse path for interfaces: NewArray builds a Java array from the managed Class[] and
        /// returns it as a local reference to the Java caller.
        /// </summary>
        static IntPtr n_Interfaces (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewArray (__this.Interfaces ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID for interfaces; zero until the first Interfaces call.
        /// </summary>
        IntPtr id_interfaces;
        
        public unsafe global::Java.Lang.Class[] Interfaces ()
        {
            // "()[Ljava/lang/Class;" means no parameters and an array ([) of java.lang.Class.
            if (id_interfaces == IntPtr.Zero)
                id_interfaces = JNIEnv.GetMethodID (class_ref, "interfaces", "()[Ljava/lang/Class;");
            try {
                // GetArray converts the Java array into a managed array with Java.Lang.Class as
                // the element type, and TransferLocalRef lets it free the array's local reference;
                // the cast recovers the typed array from the untyped result.
                return (global::Java.Lang.Class[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_interfaces), JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Class));
            } finally {
            }
        }

        static global::System.Delegate? cb_value;
#pragma warning disable 0169
        static global::System.Delegate GetValueHandler ()
        {
            if (cb_value == null)
                cb_value = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Value);
            return cb_value;
        }

        /// <summary>
        /// Value works here exactly as in the other invokers: the peer is found without taking
        /// ownership and its string is returned as a new Java string.
        /// </summary>
        static IntPtr n_Value (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString (__this.Value ());
        }
#pragma warning restore 0169

        IntPtr id_value;
        
        public unsafe string Value ()
        {
            if (id_value == IntPtr.Zero)
                id_value = JNIEnv.GetMethodID (class_ref, "value", "()Ljava/lang/String;");
            try {
                 // The returned local reference is owned and freed by GetString.
                 return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_value), JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        static global::System.Delegate? cb_annotationType;
#pragma warning disable 0169
        static global::System.Delegate GetAnnotationTypeHandler ()
        {
            if (cb_annotationType == null)
                cb_annotationType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AnnotationType);
            return cb_annotationType;
        }

        static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle gives the Java caller a new local reference to the Class.
            return JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
        }
#pragma warning restore 0169

        IntPtr id_annotationType;
        
        public unsafe global::Java.Lang.Class AnnotationType ()
        {
            if (id_annotationType == IntPtr.Zero)
                id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
            try {
                // The returned Class handle is wrapped, and the wrapper takes ownership of its
                // local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Class>(JNIEnv.CallObjectMethod  (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        static global::System.Delegate? cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
        static global::System.Delegate GetEquals_Ljava_lang_Object_Handler ()
        {
            if (cb_equals_Ljava_lang_Object_ == null)
                cb_equals_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
            return cb_equals_Ljava_lang_Object_;
        }

        static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // A null argument from Java arrives as a zero handle and reaches the managed Equals as
            // null.
            global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.Equals (obj);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_equals_Ljava_lang_Object_;
        
        public unsafe bool Equals (global::Java.Lang.Object? obj)
        {
            if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
                id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
            try {
                JValue* __args = stackalloc JValue [1];
                // The argument slot lives on the stack only for the duration of the call.
                __args [0] = new JValue (obj);
                bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_equals_Ljava_lang_Object_, __args);
                return __ret;
            } finally {
            }
        }

        static global::System.Delegate? cb_hashCode;
#pragma warning disable 0169
        static global::System.Delegate GetGetHashCodeHandler ()
        {
            if (cb_hashCode == null)
                cb_hashCode = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
            return cb_hashCode;
        }

        static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return __this.GetHashCode ();
        }
#pragma warning restore 0169

        IntPtr id_hashCode;
        
        public unsafe int GetHashCode ()
        {
            if (id_hashCode == IntPtr.Zero)
                id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
            try {
                // The int comes back by value, so no reference needs releasing.
                return JNIEnv.CallIntMethod  (Handle, id_hashCode);
            } finally {
            }
        }

        static global::System.Delegate? cb_toString;
#pragma warning disable 0169
        static global::System.Delegate GetToStringHandler ()
        {
            if (cb_toString == null)
                cb_toString = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
            return cb_toString;
        }

        static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareMixin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The managed string is converted to a Java string reference for the caller.
            return JNIEnv.NewString (__this.ToString ());
        }
#pragma warning restore 0169

        IntPtr id_toString;
        
        public unsafe string ToString ()
        {
            if (id_toString == IntPtr.Zero)
                id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
            try {
                 // The returned string reference is released after the copy into managed memory.
                 return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        /// <summary>
        /// Peer information for DeclareMixin, which supplies both the interface class used by
        /// Validate and the type reported by JniPeerMembers.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/mp4parser/aspectj/lang/annotation/DeclareMixin", typeof (IDeclareMixinInvoker));
    }
}
