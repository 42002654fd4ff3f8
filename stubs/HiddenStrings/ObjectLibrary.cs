// Stand-in for the maker's message catalogue of lormeVan.ObjectLibrary, which is not part of this
// program: a message reads as its key in angle brackets, as the hidden-string stand-in does. It
// holds no text of the maker's.
namespace lormeVan.ObjectLibrary
{
    public static class Msg11
    {
        public const string Text011b = "Msg11.Text011b";
    }

    public static class Helpers
    {
        public static string GetResStringFormat(string key, params object[] args)
        {
            return "<" + key + ">";
        }
    }
}
