/*
 * Gives the empty string a name, StringText.Empty.
 */
namespace bralaVik.Text
{
    public static class StringText
    {
        public const string Empty = "";
    }
}
