using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/annotation/Around
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/annotation/Around", "", "Org.Mp4parser.Aspectj.Lang.Annotation.IAroundInvoker")]
    public interface IAround : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// argNames
        /// </java-name>
        [global::Android.Runtime.Register("argNames", "()Ljava/lang/String;", "GetArgNamesHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAroundInvoker, Mp4ParserBinding")]
        string ArgNames();

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IAroundInvoker, Mp4ParserBinding")]
        string Value();

    }
}
