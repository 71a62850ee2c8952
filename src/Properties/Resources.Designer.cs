namespace WindowsFormsApplication1.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder-Klasse
    // über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Gibt die decodierte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WindowsFormsApplication1.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressoucenklasse verwenden.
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
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap background1024x1280 {
            get {
                object obj = ResourceManager.GetObject("background1024x1280", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap background1024x768 {
            get {
                object obj = ResourceManager.GetObject("background1024x768", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap background1280x768 {
            get {
                object obj = ResourceManager.GetObject("background1280x768", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap background1280x960 {
            get {
                object obj = ResourceManager.GetObject("background1280x960", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap background1360x768 {
            get {
                object obj = ResourceManager.GetObject("background1360x768", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap background1440x900 {
            get {
                object obj = ResourceManager.GetObject("background1440x900", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap background1600x1200 {
            get {
                object obj = ResourceManager.GetObject("background1600x1200", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap background1920x1200 {
            get {
                object obj = ResourceManager.GetObject("background1920x1200", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap background768x1280 {
            get {
                object obj = ResourceManager.GetObject("background768x1280", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap background768x1360 {
            get {
                object obj = ResourceManager.GetObject("background768x1360", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap background900x1440 {
            get {
                object obj = ResourceManager.GetObject("background900x1440", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap background960x1280 {
            get {
                object obj = ResourceManager.GetObject("background960x1280", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap backgroundDefault {
            get {
                object obj = ResourceManager.GetObject("backgroundDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Drahtlosnetzwerkverbindung_RENTEBEX {
            get {
                return ResourceManager.GetString("Drahtlosnetzwerkverbindung_RENTEBEX", resourceCulture);
            }
        }
        
        public static string Drahtlosnetzwerkverbindung_RENTEBEX_Gastzugang {
            get {
                return ResourceManager.GetString("Drahtlosnetzwerkverbindung_RENTEBEX_Gastzugang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Hintergrund {
            get {
                object obj = ResourceManager.GetObject("Hintergrund", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon RENTEBEX_Netwerk {
            get {
                object obj = ResourceManager.GetObject("RENTEBEX_Netwerk", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
