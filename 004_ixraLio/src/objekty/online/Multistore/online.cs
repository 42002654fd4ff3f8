/*
 * Downloads the Multistore product feed from a link stored in the settings registry, checks that
 * the response parses as XML and writes it to a file. GetCheck reuses the same download against a
 * temporary file to test the link. Errors are reported through ErrMsg and a false result rather
 * than as exceptions.
 */
using System;
using System.IO;
using System.Xml;

namespace ixraLio.objekty.online.Multistore;

public class online
{
    private string Link { get; set; }
    public string ErrMsg { get; set; } = string.Empty;
    private string login = string.Empty;
    private string pwd = string.Empty;
    
    public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
        // The link comes from the MultiStoreLinkDoPliku registry key for this setting id and is
        // read once, at construction.
        Link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MultiStoreLinkDoPliku", true, Conn);
    }

    public bool GetProduktyXML(string _fileOut) // ściąganie produktów
    {
        bool result = true;
        string rezult = string.Empty;
        try
        {
            XmlDocument doc = new XmlDocument();
            rezult = new webserwis() { Kodowanie = System.Text.Encoding.GetEncoding("UTF-8") }.GET(Link);
            // LoadXml throws on a malformed body, which skips Save, so a response that is not XML
            // never reaches the output file.
            doc.LoadXml(rezult);
            doc.Save(_fileOut);
            result = true;
            ErrMsg = string.Empty;
        }
        catch (Exception ex)
        {
            ErrMsg = ex.Message;
            result = false;
        }
        finally
        {
            rezult = string.Empty;
        }
        return result;
    }

    public bool GetCheck()
    {
        var tempPath = Path.GetTempFileName();
        var result = GetProduktyXML(tempPath);
        // GetTempFileName has already created an empty file, so the file exists even when the
        // download fails, and it is removed in either case.
        if (File.Exists(tempPath)) File.Delete(tempPath);
        return result;
    }
}
