/*
 * Exposes a Java MP4 elementary-stream descriptor to managed code, forwarding every read, write,
 * parse and serialize call through JNI by Java method name and signature. Each Java method has up
 * to three managed pieces. The first is a public property or method that calls into Java. The
 * second is a static handler getter named in its Register attribute. The third is an n_ callback
 * that lets Java calls reach a managed override. Handler getters build their callback delegates on
 * first use and keep them in static cb_ fields shared by every instance. Object values cross as
 * JNI handles whose ownership is either taken over or left with the caller, while int values pass
 * as plain numbers.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors
{
    public partial class ESDescriptor
    {
        /// <summary>
        /// One static delegate slot per bound Java method. Each stays null until its handler getter
        /// first runs, and then keeps the wrapped n_ callback for reuse. No code here sets them
        /// back to null.
        /// </summary>
        static Delegate cb_getDecoderConfigDescriptor;
        static Delegate cb_setDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_;
        static Delegate cb_getDependsOnEsId;
        static Delegate cb_setDependsOnEsId_I;
        static Delegate cb_getEsId;
        static Delegate cb_setEsId_I;
        static Delegate cb_getOtherDescriptors;
        static Delegate cb_getRemoteODFlag;
        static Delegate cb_setRemoteODFlag_I;
        static Delegate cb_getSlConfigDescriptor;
        static Delegate cb_setSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_;
        static Delegate cb_getStreamDependenceFlag;
        static Delegate cb_setStreamDependenceFlag_I;
        static Delegate cb_getStreamPriority;
        static Delegate cb_setStreamPriority_I;
        static Delegate cb_getURLFlag;
        static Delegate cb_setURLFlag_I;
        static Delegate cb_getURLLength;
        static Delegate cb_setURLLength_I;
        static Delegate cb_getURLString;
        static Delegate cb_setURLString_Ljava_lang_String_;
        static Delegate cb_getoCREsId;
        static Delegate cb_getoCRstreamFlag;
        /// <summary>
        /// Unlike the accessor callbacks above, this slot and cb_serialize back members declared
        /// override, so they replace a base-class virtual rather than introduce a new one.
        /// </summary>
        static Delegate cb_parseDetail_Ljava_nio_ByteBuffer_;
        static Delegate cb_serialize;
        static Delegate cb_setoCREsId_I;
        static Delegate cb_setoCRstreamFlag_I;

        /// <summary>
        /// Named as the connector in the getter's Register attribute, so the runtime asks it for
        /// the callback when registering native methods. JNINativeWrapper wraps
        /// n_GetDecoderConfigDescriptor so that a managed exception is caught at the JNI boundary
        /// and handed to Java instead of unwinding through Java frames.
        /// </summary>
        static Delegate GetGetDecoderConfigDescriptorHandler()
        {
            // Lazy creation without a lock: two threads racing here may each build an equivalent
            // delegate, and whichever is stored last is the one kept.
            if (cb_getDecoderConfigDescriptor == null)
                cb_getDecoderConfigDescriptor = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDecoderConfigDescriptor));
            return cb_getDecoderConfigDescriptor;
        }

        /// <summary>
        /// Java-to-managed path: the Java this handle is resolved to its managed peer with
        /// DoNotTransfer, because the reference belongs to the JNI caller. Reading the virtual
        /// property lets a managed override supply the value. ToLocalJniHandle then produces a
        /// fresh local reference, which Java receives as the method result.
        /// </summary>
        static IntPtr n_GetDecoderConfigDescriptor(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.DecoderConfigDescriptor);
        }

        static Delegate GetSetDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_Handler()
        {
            if (cb_setDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_ == null)
                cb_setDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_));
            return cb_setDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_;
        }

        /// <summary>
        /// Both incoming handles are borrowed from the JNI caller, so neither lookup takes
        /// ownership. The argument is turned into its managed wrapper before the virtual setter
        /// runs, which lets an override see a typed DecoderConfigDescriptor.
        /// </summary>
        static void n_SetDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_(IntPtr jnienv, IntPtr native__this, IntPtr native_decoderConfigDescriptor)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var decoderConfigDescriptor = Java.Lang.Object.GetObject<DecoderConfigDescriptor>(native_decoderConfigDescriptor, JniHandleOwnership.DoNotTransfer);
            __this.DecoderConfigDescriptor = decoderConfigDescriptor;
        }

        /// <summary>
        /// Merges the Java getDecoderConfigDescriptor and setDecoderConfigDescriptor pair into one
        /// property. It is virtual so a managed subclass can override it, and the handlers above
        /// route Java callers to that override.
        /// </summary>
        public virtual unsafe DecoderConfigDescriptor DecoderConfigDescriptor
        {
            [Register("getDecoderConfigDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderConfigDescriptor;", "GetGetDecoderConfigDescriptorHandler")]
            get
            {
                // The key is the Java name and JNI signature joined by a dot. __rm carries a JNI
                // local reference to whatever Java returned.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getDecoderConfigDescriptor.()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderConfigDescriptor;", this, null);
                // TransferLocalRef hands that local reference to the lookup, so it is released
                // there and __rm must not be used again. A Java null arrives as a zero handle and
                // comes back as null.
                return Java.Lang.Object.GetObject<DecoderConfigDescriptor>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setDecoderConfigDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderConfigDescriptor;)V", "GetSetDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_Handler")]
            set
            {
                try
                {
                    // stackalloc gives the single argument slot stack storage that lasts only
                    // until the setter returns, which is why the member is marked unsafe.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A managed null becomes a zero handle, which the Java setter receives as
                    // null. No managed-side check is made.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setDecoderConfigDescriptor.(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderConfigDescriptor;)V", this, __args);
                }
                finally
                {
                    // Only the raw handle sits in __args. Without KeepAlive, the wrapper could be
                    // collected and its reference released while the Java call is still running.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Same lazy pattern as the object handlers, but _JniMarshal_PP_I marks a callback that
        /// takes the environment and this pointers and returns an int.
        /// </summary>
        static Delegate GetGetDependsOnEsIdHandler()
        {
            if (cb_getDependsOnEsId == null)
                cb_getDependsOnEsId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetDependsOnEsId));
            return cb_getDependsOnEsId;
        }

        /// <summary>
        /// For int results nothing needs reference management: the managed value is returned to
        /// Java as it is.
        /// </summary>
        static int n_GetDependsOnEsId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DependsOnEsId;
        }

        static Delegate GetSetDependsOnEsId_IHandler()
        {
            if (cb_setDependsOnEsId_I == null)
                cb_setDependsOnEsId_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetDependsOnEsId_I));
            return cb_setDependsOnEsId_I;
        }

        /// <summary>
        /// The int argument arrives by value from Java and goes straight to the virtual setter, so
        /// an override sees exactly what the Java caller passed.
        /// </summary>
        static void n_SetDependsOnEsId_I(IntPtr jnienv, IntPtr native__this, int dependsOnEsId)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DependsOnEsId = dependsOnEsId;
        }

        /// <summary>
        /// Int accessor pair. Values go to and from Java as 32-bit ints with no range check or
        /// conversion on the managed side.
        /// </summary>
        public virtual unsafe int DependsOnEsId
        {
            [Register("getDependsOnEsId", "()I", "GetGetDependsOnEsIdHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getDependsOnEsId.()I", this, null);
            }
            [Register("setDependsOnEsId", "(I)V", "GetSetDependsOnEsId_IHandler")]
            set
            {
                // JniArgumentValue(int) stores the number itself, so unlike the object setters
                // there is no handle to keep alive and no try/finally.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setDependsOnEsId.(I)V", this, __args);
            }
        }

        static Delegate GetGetEsIdHandler()
        {
            if (cb_getEsId == null)
                cb_getEsId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetEsId));
            return cb_getEsId;
        }

        /// <summary>
        /// Resolves the peer the same way as the other callbacks, then returns EsId through the
        /// virtual getter so an override can answer Java.
        /// </summary>
        static int n_GetEsId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EsId;
        }

        static Delegate GetSetEsId_IHandler()
        {
            if (cb_setEsId_I == null)
                cb_setEsId_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetEsId_I));
            return cb_setEsId_I;
        }

        /// <summary>
        /// Mirror of n_GetEsId for writes: the int from Java is assigned through the virtual
        /// setter.
        /// </summary>
        static void n_SetEsId_I(IntPtr jnienv, IntPtr native__this, int esId)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EsId = esId;
        }

        /// <summary>
        /// Built like DependsOnEsId. A set here makes exactly one Java call, setEsId, and changes
        /// nothing else on the managed side.
        /// </summary>
        public virtual unsafe int EsId
        {
            [Register("getEsId", "()I", "GetGetEsIdHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getEsId.()I", this, null);
            }
            [Register("setEsId", "(I)V", "GetSetEsId_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setEsId.(I)V", this, __args);
            }
        }

        /// <summary>
        /// _JniMarshal_PP_L marks a callback returning an object handle, here the list produced by
        /// n_GetOtherDescriptors.
        /// </summary>
        static Delegate GetGetOtherDescriptorsHandler()
        {
            if (cb_getOtherDescriptors == null)
                cb_getOtherDescriptors = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetOtherDescriptors));
            return cb_getOtherDescriptors;
        }

        static IntPtr n_GetOtherDescriptors(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JavaList<BaseDescriptor>.ToLocalJniHandle turns whatever IList the property returns
            // into a java.util.List local reference for the Java caller.
            return JavaList<BaseDescriptor>.ToLocalJniHandle(__this.OtherDescriptors);
        }

        /// <summary>
        /// Read-only: only getOtherDescriptors is bound. That is why the cb_ fields include no
        /// setter slot and no set handler exists for this member.
        /// </summary>
        public virtual unsafe IList<BaseDescriptor> OtherDescriptors
        {
            [Register("getOtherDescriptors", "()Ljava/util/List;", "GetGetOtherDescriptorsHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getOtherDescriptors.()Ljava/util/List;", this, null);
                // FromJniHandle takes over the local reference and presents the java.util.List as
                // IList<BaseDescriptor>. Elements are typed as BaseDescriptor, so callers cast to
                // reach members of a more specific descriptor type.
                return JavaList<BaseDescriptor>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetRemoteODFlagHandler()
        {
            if (cb_getRemoteODFlag == null)
                cb_getRemoteODFlag = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetRemoteODFlag));
            return cb_getRemoteODFlag;
        }

        /// <summary>
        /// Returns the flag through the virtual getter, as an int, to the Java caller.
        /// </summary>
        static int n_GetRemoteODFlag(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RemoteODFlag;
        }

        static Delegate GetSetRemoteODFlag_IHandler()
        {
            if (cb_setRemoteODFlag_I == null)
                cb_setRemoteODFlag_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetRemoteODFlag_I));
            return cb_setRemoteODFlag_I;
        }

        /// <summary>
        /// Assigns the Java-supplied flag through the virtual setter.
        /// </summary>
        static void n_SetRemoteODFlag_I(IntPtr jnienv, IntPtr native__this, int remoteODFlag)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RemoteODFlag = remoteODFlag;
        }

        public virtual unsafe int RemoteODFlag
        {
            [Register("getRemoteODFlag", "()I", "GetGetRemoteODFlagHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getRemoteODFlag.()I", this, null);
            }
            [Register("setRemoteODFlag", "(I)V", "GetSetRemoteODFlag_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setRemoteODFlag.(I)V", this, __args);
            }
        }

        static Delegate GetGetSlConfigDescriptorHandler()
        {
            if (cb_getSlConfigDescriptor == null)
                cb_getSlConfigDescriptor = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetSlConfigDescriptor));
            return cb_getSlConfigDescriptor;
        }

        /// <summary>
        /// Same path as n_GetDecoderConfigDescriptor: borrowed this handle, virtual read, new local
        /// reference returned to Java.
        /// </summary>
        static IntPtr n_GetSlConfigDescriptor(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SlConfigDescriptor);
        }

        static Delegate GetSetSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_Handler()
        {
            if (cb_setSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_ == null)
                cb_setSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_));
            return cb_setSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_;
        }

        static void n_SetSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_(IntPtr jnienv, IntPtr native__this, IntPtr native_slConfigDescriptor)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Borrowed argument handle. A Java null yields a null SLConfigDescriptor for the
            // setter.
            var slConfigDescriptor = Java.Lang.Object.GetObject<SLConfigDescriptor>(native_slConfigDescriptor, JniHandleOwnership.DoNotTransfer);
            __this.SlConfigDescriptor = slConfigDescriptor;
        }

        /// <summary>
        /// Object property bound like DecoderConfigDescriptor. Get takes ownership of the returned
        /// reference, and set keeps the value alive across the Java call.
        /// </summary>
        public virtual unsafe SLConfigDescriptor SlConfigDescriptor
        {
            [Register("getSlConfigDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor;", "GetGetSlConfigDescriptorHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getSlConfigDescriptor.()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor;", this, null);
                // Ownership of the local reference passes to the lookup here, as in the
                // DecoderConfigDescriptor getter.
                return Java.Lang.Object.GetObject<SLConfigDescriptor>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setSlConfigDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor;)V", "GetSetSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Null maps to a zero handle, so passing null asks the Java setter to store
                    // null.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setSlConfigDescriptor.(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor;)V", this, __args);
                }
                finally
                {
                    // Keeps the managed SLConfigDescriptor reachable until setSlConfigDescriptor
                    // returns, since only its handle was copied into __args.
                    GC.KeepAlive(value);
                }
            }
        }

        static Delegate GetGetStreamDependenceFlagHandler()
        {
            if (cb_getStreamDependenceFlag == null)
                cb_getStreamDependenceFlag = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetStreamDependenceFlag));
            return cb_getStreamDependenceFlag;
        }

        /// <summary>
        /// Reads StreamDependenceFlag through the virtual getter for the Java caller.
        /// </summary>
        static int n_GetStreamDependenceFlag(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.StreamDependenceFlag;
        }

        static Delegate GetSetStreamDependenceFlag_IHandler()
        {
            if (cb_setStreamDependenceFlag_I == null)
                cb_setStreamDependenceFlag_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetStreamDependenceFlag_I));
            return cb_setStreamDependenceFlag_I;
        }

        /// <summary>
        /// Writes the Java-supplied value through the virtual setter.
        /// </summary>
        static void n_SetStreamDependenceFlag_I(IntPtr jnienv, IntPtr native__this, int streamDependenceFlag)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StreamDependenceFlag = streamDependenceFlag;
        }

        /// <summary>
        /// Int flag pair. Each set is a single setStreamDependenceFlag call, with no managed check
        /// on the value.
        /// </summary>
        public virtual unsafe int StreamDependenceFlag
        {
            [Register("getStreamDependenceFlag", "()I", "GetGetStreamDependenceFlagHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getStreamDependenceFlag.()I", this, null);
            }
            [Register("setStreamDependenceFlag", "(I)V", "GetSetStreamDependenceFlag_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setStreamDependenceFlag.(I)V", this, __args);
            }
        }

        static Delegate GetGetStreamPriorityHandler()
        {
            if (cb_getStreamPriority == null)
                cb_getStreamPriority = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetStreamPriority));
            return cb_getStreamPriority;
        }

        /// <summary>
        /// Forwards the priority read to the virtual property so a managed override can answer.
        /// </summary>
        static int n_GetStreamPriority(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.StreamPriority;
        }

        static Delegate GetSetStreamPriority_IHandler()
        {
            if (cb_setStreamPriority_I == null)
                cb_setStreamPriority_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetStreamPriority_I));
            return cb_setStreamPriority_I;
        }

        /// <summary>
        /// Forwards the priority write from Java to the virtual setter.
        /// </summary>
        static void n_SetStreamPriority_I(IntPtr jnienv, IntPtr native__this, int streamPriority)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StreamPriority = streamPriority;
        }

        /// <summary>
        /// The priority is carried as a full 32-bit int both ways; any narrowing to a smaller field
        /// width is left to the Java side.
        /// </summary>
        public virtual unsafe int StreamPriority
        {
            [Register("getStreamPriority", "()I", "GetGetStreamPriorityHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getStreamPriority.()I", this, null);
            }
            [Register("setStreamPriority", "(I)V", "GetSetStreamPriority_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setStreamPriority.(I)V", this, __args);
            }
        }

        static Delegate GetGetURLFlagHandler()
        {
            if (cb_getURLFlag == null)
                cb_getURLFlag = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetURLFlag));
            return cb_getURLFlag;
        }

        /// <summary>
        /// Virtual read of URLFlag, returned to Java as an int.
        /// </summary>
        static int n_GetURLFlag(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.URLFlag;
        }

        static Delegate GetSetURLFlag_IHandler()
        {
            if (cb_setURLFlag_I == null)
                cb_setURLFlag_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetURLFlag_I));
            return cb_setURLFlag_I;
        }

        /// <summary>
        /// Virtual write of URLFlag from a Java call.
        /// </summary>
        static void n_SetURLFlag_I(IntPtr jnienv, IntPtr native__this, int URLFlag)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.URLFlag = URLFlag;
        }

        /// <summary>
        /// URLFlag, URLLength and URLString are separate accessors. Setting one makes one Java call
        /// and does not touch the others on the managed side.
        /// </summary>
        public virtual unsafe int URLFlag
        {
            [Register("getURLFlag", "()I", "GetGetURLFlagHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getURLFlag.()I", this, null);
            }
            [Register("setURLFlag", "(I)V", "GetSetURLFlag_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setURLFlag.(I)V", this, __args);
            }
        }

        static Delegate GetGetURLLengthHandler()
        {
            if (cb_getURLLength == null)
                cb_getURLLength = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetURLLength));
            return cb_getURLLength;
        }

        /// <summary>
        /// Virtual read of URLLength for the Java caller.
        /// </summary>
        static int n_GetURLLength(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.URLLength;
        }

        static Delegate GetSetURLLength_IHandler()
        {
            if (cb_setURLLength_I == null)
                cb_setURLLength_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetURLLength_I));
            return cb_setURLLength_I;
        }

        /// <summary>
        /// Virtual write of URLLength from a Java call.
        /// </summary>
        static void n_SetURLLength_I(IntPtr jnienv, IntPtr native__this, int URLLength)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.URLLength = URLLength;
        }

        /// <summary>
        /// Set apart from URLString. Assigning a string here does not update this length, nor the
        /// other way round, since each setter is its own Java call.
        /// </summary>
        public virtual unsafe int URLLength
        {
            [Register("getURLLength", "()I", "GetGetURLLengthHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getURLLength.()I", this, null);
            }
            [Register("setURLLength", "(I)V", "GetSetURLLength_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setURLLength.(I)V", this, __args);
            }
        }

        static Delegate GetGetURLStringHandler()
        {
            if (cb_getURLString == null)
                cb_getURLString = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetURLString));
            return cb_getURLString;
        }

        /// <summary>
        /// Strings have no managed peer, so the result is copied into a new java.lang.String local
        /// reference that Java receives.
        /// </summary>
        static IntPtr n_GetURLString(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.URLString);
        }

        static Delegate GetSetURLString_Ljava_lang_String_Handler()
        {
            if (cb_setURLString_Ljava_lang_String_ == null)
                cb_setURLString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetURLString_Ljava_lang_String_));
            return cb_setURLString_Ljava_lang_String_;
        }

        static void n_SetURLString_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_URLString)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java text into a managed string and leaves the caller's
            // reference alone because of DoNotTransfer.
            string URLString = JNIEnv.GetString(native_URLString, JniHandleOwnership.DoNotTransfer);
            __this.URLString = URLString;
        }

        /// <summary>
        /// String property. Text is copied across the boundary in each direction instead of being
        /// shared as a handle.
        /// </summary>
        public virtual unsafe string URLString
        {
            [Register("getURLString", "()Ljava/lang/String;", "GetGetURLStringHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getURLString.()Ljava/lang/String;", this, null);
                // After copying the text, GetString deletes the local reference because ownership
                // was transferred.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setURLString", "(Ljava/lang/String;)V", "GetSetURLString_Ljava_lang_String_Handler")]
            set
            {
                // Created before the try so the finally block can delete it once the call ends,
                // even if the call throws. This setter frees a local reference instead of calling
                // GC.KeepAlive, because the Java string is its own new object.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setURLString.(Ljava/lang/String;)V", this, __args);
                }
                finally
                {
                    // Releases the local reference at once rather than at the end of the JNI
                    // frame, so repeated sets within one long native frame do not fill the local
                    // reference table.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        static Delegate GetGetoCREsIdHandler()
        {
            if (cb_getoCREsId == null)
                cb_getoCREsId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetoCREsId));
            return cb_getoCREsId;
        }

        /// <summary>
        /// Calls the virtual GetoCREsId, so a managed override answers the Java call.
        /// </summary>
        static int n_GetoCREsId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetoCREsId();
        }

        /// <summary>
        /// Bound as a plain method rather than a property. Reads go through GetoCREsId and writes
        /// through SetoCREsId further down.
        /// </summary>
        [Register("getoCREsId", "()I", "GetGetoCREsIdHandler")]
        public virtual unsafe int GetoCREsId()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method("getoCREsId.()I", this, null);
        }

        static Delegate GetGetoCRstreamFlagHandler()
        {
            if (cb_getoCRstreamFlag == null)
                cb_getoCRstreamFlag = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetoCRstreamFlag));
            return cb_getoCRstreamFlag;
        }

        /// <summary>
        /// Calls the virtual GetoCRstreamFlag on the resolved peer.
        /// </summary>
        static int n_GetoCRstreamFlag(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetoCRstreamFlag();
        }

        /// <summary>
        /// Method form of the getter, paired with SetoCRstreamFlag. It returns the Java int
        /// unchanged.
        /// </summary>
        [Register("getoCRstreamFlag", "()I", "GetGetoCRstreamFlagHandler")]
        public virtual unsafe int GetoCRstreamFlag()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method("getoCRstreamFlag.()I", this, null);
        }

        static Delegate GetParseDetail_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_parseDetail_Ljava_nio_ByteBuffer_ == null)
                cb_parseDetail_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ParseDetail_Ljava_nio_ByteBuffer_));
            return cb_parseDetail_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Both handles are borrowed. The override receives a wrapper for the same Java ByteBuffer
        /// object the caller passed, not a new buffer.
        /// </summary>
        static void n_ParseDetail_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var bb = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_bb, JniHandleOwnership.DoNotTransfer);
            __this.ParseDetail(bb);
        }

        /// <summary>
        /// Overrides a base virtual by forwarding the buffer to Java parseDetail. What is read from
        /// the buffer, and how far its position moves, is decided on the Java side.
        /// </summary>
        [Register("parseDetail", "(Ljava/nio/ByteBuffer;)V", "GetParseDetail_Ljava_nio_ByteBuffer_Handler")]
        public override unsafe void ParseDetail(Java.Nio.ByteBuffer bb)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null buffer becomes a zero handle and reaches Java as null. Nothing here
                // rejects it.
                __args[0] = new JniArgumentValue(bb == null ? IntPtr.Zero : bb.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("parseDetail.(Ljava/nio/ByteBuffer;)V", this, __args);
            }
            finally
            {
                // Keeps the ByteBuffer wrapper, and with it the handle in __args, alive until
                // parseDetail returns.
                GC.KeepAlive(bb);
            }
        }

        static Delegate GetSerializeHandler()
        {
            if (cb_serialize == null)
                cb_serialize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_Serialize));
            return cb_serialize;
        }

        /// <summary>
        /// Returns Serialize's buffer to Java as a new local reference owned by the caller.
        /// </summary>
        static IntPtr n_Serialize(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Serialize());
        }

        /// <summary>
        /// Override that asks Java serialize for a buffer. The managed side adds no framing or
        /// copying of its own.
        /// </summary>
        [Register("serialize", "()Ljava/nio/ByteBuffer;", "GetSerializeHandler")]
        public override unsafe Java.Nio.ByteBuffer Serialize()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("serialize.()Ljava/nio/ByteBuffer;", this, null);
            // Wraps the returned ByteBuffer and takes over its local reference. A null from Java
            // comes back as null.
            return Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetSetoCREsId_IHandler()
        {
            if (cb_setoCREsId_I == null)
                cb_setoCREsId_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetoCREsId_I));
            return cb_setoCREsId_I;
        }

        /// <summary>
        /// Routes a Java setoCREsId call to the virtual SetoCREsId so a managed override receives
        /// it.
        /// </summary>
        static void n_SetoCREsId_I(IntPtr jnienv, IntPtr native__this, int oCREsId)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetoCREsId(oCREsId);
        }

        /// <summary>
        /// Passes the int as the single argument to Java setoCREsId. Its counterpart for reading is
        /// GetoCREsId.
        /// </summary>
        [Register("setoCREsId", "(I)V", "GetSetoCREsId_IHandler")]
        public virtual unsafe void SetoCREsId(int oCREsId)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(oCREsId);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setoCREsId.(I)V", this, __args);
        }

        static Delegate GetSetoCRstreamFlag_IHandler()
        {
            if (cb_setoCRstreamFlag_I == null)
                cb_setoCRstreamFlag_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetoCRstreamFlag_I));
            return cb_setoCRstreamFlag_I;
        }

        /// <summary>
        /// Routes a Java setoCRstreamFlag call to the virtual SetoCRstreamFlag.
        /// </summary>
        static void n_SetoCRstreamFlag_I(IntPtr jnienv, IntPtr native__this, int oCRstreamFlag)
        {
            var __this = Java.Lang.Object.GetObject<ESDescriptor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetoCRstreamFlag(oCRstreamFlag);
        }

        /// <summary>
        /// Single int argument on the stack, passed by value, with no handle to keep alive. Reads
        /// go through GetoCRstreamFlag.
        /// </summary>
        [Register("setoCRstreamFlag", "(I)V", "GetSetoCRstreamFlag_IHandler")]
        public virtual unsafe void SetoCRstreamFlag(int oCRstreamFlag)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(oCRstreamFlag);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setoCRstreamFlag.(I)V", this, __args);
        }
    }
}
