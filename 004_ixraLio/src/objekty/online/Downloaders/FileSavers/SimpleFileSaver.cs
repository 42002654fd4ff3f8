using System;
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.Downloaders.FileSavers
{
    /// <summary>
    /// Saves the text as it came, in the given encoding.
    /// </summary>
    public class SimpleFileSaver : IFileSaver
    {
        public string Save(string content, string fileOut, Encoding encoding)
        {
            try
            {
                File.WriteAllText(fileOut, content, encoding);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
