// Brand FAQ texts read by Shared.Utils.ResourceManager.FAQs; values in faqs.resx.
namespace Res.TorbeNix {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class faqs {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal faqs() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Res.TorbeNix.faqs", typeof(faqs).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string faq_answer_6 {
            get {
                return ResourceManager.GetString("faq_answer_6", resourceCulture);
            }
        }
        
        public static string faq_answer_7 {
            get {
                return ResourceManager.GetString("faq_answer_7", resourceCulture);
            }
        }
        
        public static string faq_answer_9 {
            get {
                return ResourceManager.GetString("faq_answer_9", resourceCulture);
            }
        }
        
        public static string faq_question_9 {
            get {
                return ResourceManager.GetString("faq_question_9", resourceCulture);
            }
        }
    }
}
