//------------------------------------------------------------------------------
// Resources of part 003 that the Allegro windows read (the listing window's icon and its Export and
// Cancel button images). The pictures are blank placeholders.
//------------------------------------------------------------------------------

namespace allegro_api.Properties
{
    internal class Resources
    {
        /// <summary>
        /// Built on the first read of ResourceManager and reused for every later read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Without a lock, two first reads at once may each build a manager, and the later
                // assignment is kept.
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("allegro_api.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, so GetObject looks up resources for the current UI culture.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static System.Drawing.Icon Allegro2
        {
            // A missing name gives null, and a stored object of another type makes the cast throw
            // InvalidCastException.
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Allegro2", Culture); }
        }

        internal static System.Drawing.Bitmap Publish
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Publish", Culture); }
        }

        internal static System.Drawing.Bitmap Cancel
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Cancel", Culture); }
        }
    }
}
