using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/annotation/Before
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/annotation/Before", "", "Org.Mp4parser.Aspectj.Lang.Annotation.IBeforeInvoker")]
    public interface IBefore : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// argNames
        /// </java-name>
        [global::Android.Runtime.Register("argNames", "()Ljava/lang/String;", "GetArgNamesHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IBeforeInvoker, Mp4ParserBinding")]
        string ArgNames();

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IBeforeInvoker, Mp4ParserBinding")]
        string Value();

    }
}
