namespace wapro2sklep.Properties
{
    /// <summary>
    /// The icons of the windows and of the packing states (Resources.resx; the art is a blank placeholder).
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
                    resourceMan = new global::System.Resources.ResourceManager("wapro2sklep.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Icon shop
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("shop", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon state_ico_green
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("state_ico_green", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon state_ico_red
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("state_ico_red", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon state_ico_yellow
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("state_ico_yellow", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap state_green
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("state_green", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap state_red
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("state_red", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap state_yellow
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("state_yellow", resourceCulture))); }
        }
    }
}
