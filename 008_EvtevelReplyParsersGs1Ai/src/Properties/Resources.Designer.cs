namespace Evtevel.Reply.Parsers.Gs1Ai.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Evtevel.Reply.Parsers.Gs1Ai.Properties.Resources", typeof(Resources).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string GS1_Error_001 {
            get {
                return ResourceManager.GetString("GS1_Error_001", resourceCulture);
            }
        }
        
        internal static string GS1_Error_009 {
            get {
                return ResourceManager.GetString("GS1_Error_009", resourceCulture);
            }
        }
        
        internal static string GS1_Error_016 {
            get {
                return ResourceManager.GetString("GS1_Error_016", resourceCulture);
            }
        }
        
        internal static string GS1_Error_100 {
            get {
                return ResourceManager.GetString("GS1_Error_100", resourceCulture);
            }
        }
    }
}
