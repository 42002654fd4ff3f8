using System.Resources;

namespace wapro2sklep.Globalization
{
    /// <summary>
    /// The products screen's messages (Messages.resx), read by key through MessageResourceManager.
    /// </summary>
    internal static class Messages
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager MessageResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("wapro2sklep.Globalization.Messages", typeof(Messages).Assembly);
                return resourceManager;
            }
        }
    }
}
