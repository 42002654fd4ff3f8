namespace ixraLio.formatki.ListaPlikow
{
    /// <summary>
    /// The file list screen names its downloaded catalogues by the hash of the download time,
    /// written as an extension of the text; handed on to AB.plik.HashString (MD5, hex).
    /// </summary>
    internal static class StringHash
    {
        public static string HashString(this string value)
        {
            return ixraLio.objekty.AB.plik.HashString(value);
        }
    }
}
