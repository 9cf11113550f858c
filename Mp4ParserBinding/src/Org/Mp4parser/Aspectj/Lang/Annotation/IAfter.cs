using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/annotation/After
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/annotation/After", "", "Org.Mp4parser.Aspectj.Lang.Annotation.IAfterInvoker")]
    public interface IAfter : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// argNames
        /// </java-name>
        [global::Android.Runtime.Register("argNames", "()Ljava/lang/String;", "GetArgNamesHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAfterInvoker, Mp4ParserBinding")]
        string ArgNames();

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAfterInvoker, Mp4ParserBinding")]
        string Value();

    }
}
