using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Mp4parser.Aspectj.Lang
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/ProceedingJoinPoint
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/ProceedingJoinPoint", "", "Org.Mp4parser.Aspectj.Lang.IProceedingJoinPointInvoker")]
    public interface IProceedingJoinPoint : global::Org.Mp4parser.Aspectj.Lang.IJoinPoint, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <java-name>
        /// proceed
        /// </java-name>
        [global::Android.Runtime.Register("proceed", "()Ljava/lang/Object;", "GetProceedHandler:Org.Mp4parser.Aspectj.Lang.IProceedingJoinPointInvoker, Mp4ParserBinding")]
        global::Java.Lang.Object Proceed();

        /// <java-name>
        /// proceed
        /// </java-name>
        [global::Android.Runtime.Register("proceed", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetProceed_arrayLjava_lang_Object_Handler:Org.Mp4parser.Aspectj.Lang.IProceedingJoinPointInvoker, Mp4ParserBinding")]
        global::Java.Lang.Object Proceed(global::Java.Lang.Object[] p0);

    }
}
