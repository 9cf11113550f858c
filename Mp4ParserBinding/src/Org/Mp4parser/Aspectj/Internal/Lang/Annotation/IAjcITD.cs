using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Internal.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/internal/lang/annotation/ajcITD
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/internal/lang/annotation/ajcITD", "", "Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcITDInvoker")]
    public interface IAjcITD : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// modifiers
        /// </java-name>
        [global::Android.Runtime.Register("modifiers", "()I", "GetModifiersHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcITDInvoker, Mp4ParserBinding")]
        int Modifiers();

        /// <java-name>
        /// name
        /// </java-name>
        [global::Android.Runtime.Register("name", "()Ljava/lang/String;", "GetNameHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcITDInvoker, Mp4ParserBinding")]
        string Name();

        /// <java-name>
        /// targetType
        /// </java-name>
        [global::Android.Runtime.Register("targetType", "()Ljava/lang/String;", "GetTargetTypeHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcITDInvoker, Mp4ParserBinding")]
        string TargetType();

    }
}
