namespace wapro2sklep
{
    /// <summary>
    /// The program's texts and the marketplace and carrier logos of the main menu (Resources.resx; the art is a blank placeholder).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("wapro2sklep.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AttributeProduct_NementInFilter
        {
            get { return ResourceManager.GetString("AttributeProduct_NementInFilter", resourceCulture); }
        }

        internal static string ConfigSettings_Warning
        {
            get { return ResourceManager.GetString("ConfigSettings_Warning", resourceCulture); }
        }

        internal static string EventLog_PlaceLoadZam
        {
            get { return ResourceManager.GetString("EventLog_PlaceLoadZam", resourceCulture); }
        }

        internal static string Products_Warning
        {
            get { return ResourceManager.GetString("Products_Warning", resourceCulture); }
        }

        internal static global::System.Drawing.Icon BRW
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("BRW", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon CYVANO
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("CYVANO", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon Ceneo
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("Ceneo", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon DHL
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("DHL", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon DPD
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("DPD", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon GLS
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("GLS", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon Mellera
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("Mellera", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon OrlenPaczka
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("OrlenPaczka", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon Poczta
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("Poczta", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon erli
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("erli", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon hebe
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("hebe", resourceCulture))); }
        }

        internal static byte[] empik
        {
            get { return ((byte[])(ResourceManager.GetObject("empik", resourceCulture))); }
        }
    }
}
