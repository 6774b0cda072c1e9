namespace BradeNor.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class Strings_es {
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings_es() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            set {
            }
        }
        
        internal static string General_NotAvailable_Title {
            get {
                return ResourceManager.GetString("General_NotAvailable_Title", resourceCulture);
            }
        }
        
        internal static string DXGeneral_SomethingWentWrong {
            get {
                return ResourceManager.GetString("DXGeneral_SomethingWentWrong", resourceCulture);
            }
        }
        
        internal static string TryAgainComeBack {
            get {
                return ResourceManager.GetString("TryAgainComeBack", resourceCulture);
            }
        }
        
        internal static string DXGeneral_OfflinePopupTitle {
            get {
                return ResourceManager.GetString("DXGeneral_OfflinePopupTitle", resourceCulture);
            }
        }
        
        internal static string DXCheckConnectionMessage {
            get {
                return ResourceManager.GetString("DXCheckConnectionMessage", resourceCulture);
            }
        }
    }
}
