using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/lang/annotation/DeclareAnnotation
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/lang/annotation/DeclareAnnotation", "", "Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotationInvoker")]
    public interface IDeclareAnnotation : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Org.Mp4parser.Aspectj.Lang.Annotation.IDeclareAnnotationInvoker, Mp4ParserBinding")]
        string Value();

    }
}
