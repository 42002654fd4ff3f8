/*
 * Downloads the supplier product file with the base SimpleXmlDownloader. It uses a link from
 * settings, or a built-in address when that setting is blank. The login and password are also read
 * from settings at construction.
 */
using System.IO;
using System.Text;
using ixraLio.objekty.online.Downloaders.Http;

namespace ixraLio.objekty.online.LibraGdynia;

public class pobierz : SimpleXmlDownloader
{
    private string login;
    private string pwd;
    private string Url { get; set; }

    public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
        login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LLibra", true, Conn);
        pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PLibra", true, Conn);
        Url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkDoPlikuLibra", true, Conn);
    }


    public bool GetTowary(string fileOut)
    {
        if (!string.IsNullOrWhiteSpace(Url))
        {
            return DownloadTextFile(Url, fileOut, Encoding.UTF8);
        }

        // Fallback used when the LinkDoPlikuLibra setting is empty or whitespace.
        return DownloadTextFile("http://www.libragdynia.pl/downloads/libra.xml", fileOut, Encoding.UTF8);
    }

    public override bool GetCheck()
    {
        // Downloads into a throwaway temp file only to report whether the download works.
        string tempFile = Path.GetTempFileName();
        bool result = GetTowary(tempFile);
        File.Delete(tempFile);
        return result;
    }
}
