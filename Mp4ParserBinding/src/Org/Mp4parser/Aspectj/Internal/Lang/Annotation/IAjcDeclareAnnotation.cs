using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Internal.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/internal/lang/annotation/ajcDeclareAnnotation
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/internal/lang/annotation/ajcDeclareAnnotation", "", "Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareAnnotationInvoker")]
    public interface IAjcDeclareAnnotation : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// annotation
        /// </java-name>
        [global::Android.Runtime.Register("annotation", "()Ljava/lang/String;", "GetAnnotationHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareAnnotationInvoker, Mp4ParserBinding")]
        string Annotation();

        /// <java-name>
        /// kind
        /// </java-name>
        [global::Android.Runtime.Register("kind", "()Ljava/lang/String;", "GetKindHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareAnnotationInvoker, Mp4ParserBinding")]
        string Kind();

        /// <java-name>
        /// pattern
        /// </java-name>
        [global::Android.Runtime.Register("pattern", "()Ljava/lang/String;", "GetPatternHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareAnnotationInvoker, Mp4ParserBinding")]
        string Pattern();

    }
}
