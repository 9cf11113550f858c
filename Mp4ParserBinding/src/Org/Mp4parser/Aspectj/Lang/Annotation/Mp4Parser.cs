/*
 * Three C# attributes stand for Java annotations, each named by its Annotation attribute, so C#
 * code can carry them. Register links each property to the Java annotation member of that name.
 */
namespace Org.Mp4parser.Aspectj.Lang.Annotation {
	[global::Android.Runtime.Annotation ("org.mp4parser.aspectj.lang.annotation.Pointcut")]
	public partial class PointcutAttribute : global::System.Attribute {
	
		[global::Android.Runtime.Register ("argNames")]
		public unsafe string ArgNames {
			get;
			set;
		}
	
		/// <summary>
		/// The Java member is named value, which Java lets callers omit when it is the only member
		/// set.
		/// </summary>
		[global::Android.Runtime.Register ("value")]
		public unsafe string Value {
			get;
			set;
		}
	}
}

namespace Org.Mp4parser.Aspectj.Lang.Annotation {
	[global::Android.Runtime.Annotation ("org.mp4parser.aspectj.lang.annotation.SuppressAjWarnings")]
	public partial class SuppressAjWarningsAttribute : global::System.Attribute {
	
		/// <summary>
		/// The auto-property keeps the assigned array reference as is, including null or empty.
		/// </summary>
		[global::Android.Runtime.Register ("value")]
		public unsafe string[] Value {
			get;
			set;
		}
	}
}

namespace Org.Mp4parser.Aspectj.Lang.Annotation.Control {
	[global::Android.Runtime.Annotation ("org.mp4parser.aspectj.lang.annotation.control.CodeGenerationHint")]
	public partial class CodeGenerationHintAttribute : global::System.Attribute {
	
		[global::Android.Runtime.Register ("ifNameSuffix")]
		public unsafe string IfNameSuffix {
			get;
			set;
		}
	}
}
