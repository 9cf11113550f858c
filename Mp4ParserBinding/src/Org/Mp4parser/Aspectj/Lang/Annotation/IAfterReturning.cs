using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/annotation/AfterReturning
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/annotation/AfterReturning", "", "Org.Mp4parser.Aspectj.Lang.Annotation.IAfterReturningInvoker")]
    public interface IAfterReturning : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// argNames
        /// </java-name>
        [global::Android.Runtime.Register("argNames", "()Ljava/lang/String;", "GetArgNamesHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAfterReturningInvoker, Mp4ParserBinding")]
        string ArgNames();

        /// <java-name>
        /// pointcut
        /// </java-name>
        [global::Android.Runtime.Register("pointcut", "()Ljava/lang/String;", "GetPointcutHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAfterReturningInvoker, Mp4ParserBinding")]
        string Pointcut();

        /// <java-name>
        /// returning
        /// </java-name>
        [global::Android.Runtime.Register("returning", "()Ljava/lang/String;", "GetReturningHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAfterReturningInvoker, Mp4ParserBinding")]
        string Returning();

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAfterReturningInvoker, Mp4ParserBinding")]
        string Value();

    }
}
