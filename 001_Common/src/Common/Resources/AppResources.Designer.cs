namespace Common {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.AppResources", typeof(AppResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string PleaseRateHandler_Alert1Message {
            get {
                return ResourceManager.GetString("PleaseRateHandler_Alert1Message", resourceCulture);
            }
        }
        
        internal static string PleaseRateHandler_Alert1Title {
            get {
                return ResourceManager.GetString("PleaseRateHandler_Alert1Title", resourceCulture);
            }
        }
        
        internal static string PleaseRateHandler_Alert2Message {
            get {
                return ResourceManager.GetString("PleaseRateHandler_Alert2Message", resourceCulture);
            }
        }
        
        internal static string PleaseRateHandler_Alert2Title {
            get {
                return ResourceManager.GetString("PleaseRateHandler_Alert2Title", resourceCulture);
            }
        }
        
        internal static string PleaseRateHandler_LaterAction {
            get {
                return ResourceManager.GetString("PleaseRateHandler_LaterAction", resourceCulture);
            }
        }
        
        internal static string PleaseRateHandler_OkAction {
            get {
                return ResourceManager.GetString("PleaseRateHandler_OkAction", resourceCulture);
            }
        }
        
        internal static string PleaseRateHandler_RateAction {
            get {
                return ResourceManager.GetString("PleaseRateHandler_RateAction", resourceCulture);
            }
        }
    }
}
