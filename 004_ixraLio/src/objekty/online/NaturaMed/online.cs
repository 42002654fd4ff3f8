/*
 * Fetches the product feed from a URL read through rejestry.GetRejestry, checks that the response
 * parses as XML, and writes it to a file, reporting failures through ErrMsg and a false result.
 * GetCheck runs the same download into a throwaway temporary file to test the connection.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Linq;

namespace ixraLio.objekty.online.NaturaMed
{
    public class online
    {
        public string ErrMsg { get; private set; }
        private string link = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NaturaMedLink", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
			bool success = true;

			try
			{
				webserwis ws = new webserwis 
				{
					Kodowanie = System.Text.UTF8Encoding.UTF8
				};

				string response = ws.GET(link);

				if (string.IsNullOrWhiteSpace(ws.Error))
				{
					// Parsing before saving keeps a non-XML response out of the output file, and
					// the XmlException it raises gets its own message.
					XDocument xdoc = XDocument.Parse(response);
					xdoc.Save(_fileOut);
				}
				else
				{
					ErrMsg = ws.Error;
					success = false;
				}
			}
			catch (XmlException xexc)
			{
				ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Opis: " + xexc.Message;
				success = false;
			}
			catch (Exception exc)
			{
				ErrMsg = exc.Message;
				success = false;
			}

			return success;
        }

        public bool GetCheck()
        {
            string tempFile = Path.GetTempFileName();
            bool result = GetFile(tempFile);
            // The temporary file is removed whether or not the download succeeded; only the
            // boolean result is kept.
            File.Delete(tempFile);
            return result;
        }
    }
}
