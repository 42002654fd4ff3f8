/*
 * Returns a trimmed copy of text, turning null, empty or whitespace-only input into string.Empty.
 */
namespace ixraLio.objekty.online.azymut.Ebooki.DuzyXML
{
    public static class StringExt
    {
        public static string ReturnEmptyIfNull(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return string.Empty;
            }
            else
            {
                return input.Trim();
            }
        }
    }
}
