/*
 * Holds one download address read from stored settings and trimmed at construction. GetFile saves
 * the raw response to disk with WebClient. GetCheck fetches the text through webserwis and checks
 * whether it parses as XML. It succeeds only if neither the fetch nor the parse throws.
 */
using System;
using System.Xml;

namespace ixraLio.objekty.online.Tech;

public class pobierz
{
    private string link = string.Empty;

    public string ErrMsg { get { return errMsg; } }
    private string errMsg = string.Empty;
    public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
        // Trim removes spaces pasted around the address.
        link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TechLink", true, Conn).Trim();
    }
    public bool GetFile(string _fileOut)
    {
        bool rt = true;
        string fileStr = string.Empty;
        try
        {
            System.Net.WebClient Client = new System.Net.WebClient();
            Client.DownloadFile(link, _fileOut);

            errMsg = string.Empty;
            rt = true;
        }
        catch (Exception ex)
        {
            errMsg = ex.Message;
            rt = false;
        }
        finally
        {
            fileStr = string.Empty;
        }
        return rt;
    }
    public bool GetCheck()
    {
        bool rt = true;
        string fileStr = string.Empty;
        try
        {
            webserwis wbs = new webserwis { Kodowanie = System.Text.Encoding.GetEncoding("UTF-8") };
            fileStr = wbs.GET(link);
            // Every ampersand is dropped before parsing, so entity references and stray &
            // characters cannot make LoadXml fail.
            fileStr = fileStr.Replace("&", string.Empty);
            XmlDocument xml = new XmlDocument();
            // The parsed document is only a validity test and is discarded; a parse error reaches
            // the catch below and sets ErrMsg.
            xml.LoadXml(fileStr);

        }
        catch (Exception ex)
        {
            errMsg = ex.Message;
            rt = false;
        }
        finally
        {
            fileStr = string.Empty;
        }
        return rt;
    }
}
