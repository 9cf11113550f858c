using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/annotation/DeclareError
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/annotation/DeclareError", "", "Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareErrorInvoker")]
    public interface IDeclareError : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareErrorInvoker, Mp4ParserBinding")]
        string Value();

    }
}
