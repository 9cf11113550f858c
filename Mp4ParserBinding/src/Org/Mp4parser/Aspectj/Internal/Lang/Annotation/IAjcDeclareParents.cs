/*
 * Binds a Java annotation type whose values are a target type pattern string, a parent types
 * string and a boolean flag. Each annotation member is a parameterless Java method, bound here as
 * a method. The exception is isExtends, which became a property because of its "is" prefix.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Lang;

namespace Org.Mp4parser.Aspectj.Internal.Lang.Annotation
{
    /// <java-name>
    /// org/mp4parser/aspectj/internal/lang/annotation/ajcDeclareParents
    /// </java-name>
    [global::Android.Runtime.Register("org/mp4parser/aspectj/internal/lang/annotation/ajcDeclareParents", "", "Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareParentsInvoker")]
    public interface IAjcDeclareParents : global::Java.Lang.Annotation.IAnnotation
    {
        /// <java-name>
        /// isExtends
        /// </java-name>
        bool IsExtends
        {
            // The "Z" return code is a Java boolean. The attribute on the getter, not on the
            // property, is what links the C# property to the Java isExtends member.
            [global::Android.Runtime.Register("isExtends", "()Z", "GetIsExtendsHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareParentsInvoker, Mp4ParserBinding")]
            get;
        }

        /// <java-name>
        /// parentTypes
        /// </java-name>
        [global::Android.Runtime.Register("parentTypes", "()Ljava/lang/String;", "GetParentTypesHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareParentsInvoker, Mp4ParserBinding")]
        string ParentTypes();

        /// <java-name>
        /// targetTypePattern
        /// </java-name>
        [global::Android.Runtime.Register("targetTypePattern", "()Ljava/lang/String;", "GetTargetTypePatternHandler:Org.Mp4parser.Aspectj.Internal.Lang.Annotation.IAjcDeclareParentsInvoker, Mp4ParserBinding")]
        string TargetTypePattern();

    }
}
