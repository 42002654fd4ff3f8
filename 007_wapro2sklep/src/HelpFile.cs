namespace wapro2sklep.Extensions
{
    /// <summary>
    /// The extension of the program's help file (wapro2sklep.chm), which Form1 names as the help
    /// of the main window.
    /// </summary>
    public static class Text
    {
        public static string TheVeryMostimportantDLL()
        {
            return ".chm";
        }
    }
}
