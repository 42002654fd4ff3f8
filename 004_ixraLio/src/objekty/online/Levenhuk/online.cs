/*
 * Downloads the supplier catalog from a link read from settings, strips its DOCTYPE line and saves
 * the result as an XML file. Failures are reported through ErrMsg and a false result. GetCheck
 * runs the same download into a temporary file, then deletes it, to test the link.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Levenhuk;

public class online
{
    #region pola
    public string ErrMsg { get; private set; }

    private string link;
    #endregion

    #region funkcje
    public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
        link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LevenhukXML", true, Conn);
    }

    public bool GetProdukty(string _fileOut)
    {
        bool result = true;
        try
        {
            webserwis ws = new webserwis {Kodowanie = Encoding.UTF8, TimeOut = 600000, Redirect = true};
            string response = ws.GET(link);
            if (string.IsNullOrWhiteSpace(ws.Error))
            {
                // Only this exact DOCTYPE text is removed; any other spelling stays in the string
                // and goes on to the parser.
                string replacedXmlString = response.Replace($"<!DOCTYPE yml_catalog SYSTEM \"shops.dtd\">",
                    string.Empty);
                // Parsing before saving means a malformed response ends in the XmlException
                // handler instead of being written to disk.
                XDocument.Parse(replacedXmlString).Save(_fileOut);
            }
            else
            {
                ErrMsg = ws.Error;
                result = false;
            }
        }
        catch (XmlException e)
        {
            ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + e.Message;
            result = false;
        }
        catch (Exception e)
        {
            ErrMsg = e.Message;
            result = false;
        }

        return result;
    }

    public bool GetCheck()
    {
        string tempFile = Path.GetTempFileName();
        bool result = GetProdukty(tempFile);
        File.Delete(tempFile);
        return result;
    }
    #endregion
}
