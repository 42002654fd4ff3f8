namespace ixraLio.Resources
{
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Ta klasa była generowana automatycznie za pośrednictwem klasy StronglyTypedResourceBuilder.
    // na podstawie pliku, takiego jak Resources.resx.
    // Aby dodać lub usunąć element, edytuj plik resx, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu Visual Studio.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Product {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Product() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ixraLio.Resources.Product", typeof(Product).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        public static string gridId {
            get {
                return ResourceManager.GetString("gridId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategoria.
        /// </summary>
        public static string gridKategoria {
            get {
                return ResourceManager.GetString("gridKategoria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Płatność.
        /// </summary>
        public static string gridOplata {
            get {
                return ResourceManager.GetString("gridOplata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol kategorii.
        /// </summary>
        public static string gridSymbolKategorii {
            get {
                return ResourceManager.GetString("gridSymbolKategorii", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W sklepie.
        /// </summary>
        public static string gridWSklepie {
            get {
                return ResourceManager.GetString("gridWSklepie", resourceCulture);
            }
        }
    }
}
