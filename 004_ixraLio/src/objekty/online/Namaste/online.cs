/*
 * Fetches the Namaste XML feed from a registry-configured link, validates it by parsing and saves
 * it to a file. On failure it returns false and sets ErrMsg. GetCheck runs the same fetch into a
 * temporary file and then deletes it, which makes it a connectivity test.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Namaste;

public class online
{
    public string ErrMsg { get; private set; }

    private string link = string.Empty;

    public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
        link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NamasteLink", true, Conn);
    }

    public bool GetFile(string _fileOut)
    {
        bool rezultat = true;
        try
        {
            webserwis ws = new webserwis() { Kodowanie = System.Text.Encoding.UTF8 };
            string rezult = ws.GET(link);

            // webserwis signals failure through its Error property, so a non-blank Error stops the
            // method before parsing and its text becomes ErrMsg.
            if (string.IsNullOrWhiteSpace(ws.Error))
            {
                XDocument xml = XDocument.Parse(rezult);
                xml.Save(_fileOut);
            }
            else
            {
                this.ErrMsg = ws.Error;
                rezultat = false;
            }
        }
        catch (System.Xml.XmlException ex)
        {
            ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Opis: " + ex.Message;
            rezultat = false;
        }
        catch (Exception ex)
        {
            ErrMsg = ex.Message;
            rezultat = false;
        }
        return rezultat;
    }

    public bool GetCheck()
    {
        var tempPath = Path.GetTempFileName();
        var result = GetFile(tempPath);
        // GetTempFileName creates the file beforehand, so the delete has a file to remove even
        // when the fetch fails.
        File.Delete(tempPath);
        return result;
    }
}
