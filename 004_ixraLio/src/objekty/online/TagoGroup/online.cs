/*
 * Downloads a small product list, either as CSV from a fixed address or as XML from an address in
 * stored settings. A built-in XML address is used when that setting is blank. Both getters share
 * GetFile, which writes the response straight to disk with WebClient and records only failures in
 * ErrMsg. GetCheck tries the XML download into a temporary file and then deletes it.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ixraLio.objekty.online.TagoGroup;

/// <summary>
/// Obsługa ściągania XMLi online
/// </summary>
public class online
{
    private const string csvLink = "http://www.xxxxx.ehost.pl/excelreader/test_man.php";
    private string xmlLink = String.Empty;

    private string errMsg;
    public string ErrMsg
    {
        get
        {
            return errMsg;
        }
    }

    public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
        xmlLink = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TagoGroupMalyXmlLink", true, Conn);

        // A blank or whitespace-only setting falls back to the built-in XML address.
        if (String.IsNullOrWhiteSpace(xmlLink))
            xmlLink = "http://www.xxxxx.ehost.pl/excelreader/offkarol_man.php";
    }

    private bool GetFile(string fileOut, string link)
    {
        bool ret = true;
        try
        {
            using (WebClient wc = new WebClient())
            {
                // Encoding applies to WebClient's string-based calls; DownloadFile writes the
                // bytes exactly as received.
                wc.Encoding = Encoding.UTF8;
                // Sends the current Windows user's credentials if the server asks for them.
                wc.UseDefaultCredentials = true;

                wc.DownloadFile(link, fileOut);
            }
        }
        catch (Exception ex)
        {
            this.errMsg = ex.Message;
            ret = false;
        }
        return ret;
    }

    public bool GetMalyCSV(string _file)
    {
        return GetFile(_file, csvLink);
    }

    public bool GetMalyXML(string _file)
    {
        return GetFile(_file, this.xmlLink);
    }

    public bool GetCheck()
    {
        string tmp = Path.GetTempFileName();
        bool ret = GetMalyXML(tmp);
        File.Delete(tmp);
        return ret;
    }
}
