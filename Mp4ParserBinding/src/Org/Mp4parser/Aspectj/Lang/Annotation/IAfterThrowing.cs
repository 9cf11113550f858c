using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/annotation/AfterThrowing
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/annotation/AfterThrowing", "", "Org.Mp4parser.Aspectj.Lang.Annotation.IAfterThrowingInvoker")]
    public interface IAfterThrowing : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// argNames
        /// </java-name>
        [global::Android.Runtime.Register("argNames", "()Ljava/lang/String;", "GetArgNamesHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAfterThrowingInvoker, Mp4ParserBinding")]
        string ArgNames();

        /// <java-name>
        /// pointcut
        /// </java-name>
        [global::Android.Runtime.Register("pointcut", "()Ljava/lang/String;", "GetPointcutHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAfterThrowingInvoker, Mp4ParserBinding")]
        string Pointcut();

        /// <java-name>
        /// throwing
        /// </java-name>
        [global::Android.Runtime.Register("throwing", "()Ljava/lang/String;", "GetThrowingHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAfterThrowingInvoker, Mp4ParserBinding")]
        string Throwing();

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAfterThrowingInvoker, Mp4ParserBinding")]
        string Value();

    }
}
