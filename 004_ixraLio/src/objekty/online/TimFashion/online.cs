/*
 * Downloads two XML feeds from fixed addresses with webserwis, following redirects and decoding as
 * UTF-8. Each one is saved as UTF-8 after zleZnaki.XmlString. The main feed first has one specific
 * DOCTYPE declaration removed. Each download records its outcome in ErrMsg and clears it on
 * success. GetCheck fetches the sizes feed into a temporary file and always attempts to delete it
 * afterwards.
 */
using System;
using System.Text;
using System.IO;
using ixraLio.objekty.AB;

namespace ixraLio.objekty.online.TimFashion;

/// <summary>
/// Obsługa ściągania XMLi online
/// </summary>
public class online
{
    private string errMsg;
    public string ErrMsg
    {
        get
        {
            return errMsg;
        }

        set
        {
            errMsg = value;
        }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="_registry_Logowanie"></param>
    /// <param name="app"></param>
    /// <param name="Conn"></param>
    /// <param name="idUstawienia"></param>
    public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
        rejestry timFashionRejestry = new rejestry();
        timFashionRejestry.Soft = _registry_Logowanie;
    }

    public bool GetFileDuzyXML(string _file)
    {
        bool rt = true;
        webserwis wbs;

        try
        {
            wbs = new webserwis();
            wbs.Kodowanie = Encoding.GetEncoding("UTF-8");

            // The address is fixed in code; no stored setting changes it.
            string url = "http://timfashion.pl/service/ceneo";
            wbs.Redirect = true;



            
            string xmlInMemory = wbs.GET(url);
            // webserwis signals failure through Error rather than throwing, so nothing is written
            // in this branch.
            if (wbs.Error != string.Empty)
            {
                errMsg = wbs.Error;
                rt = false;
            }
            else
            {
                // Only this exact DOCTYPE text, quotes included, is removed, so any variant in
                // spacing or quoting stays in the file. The removal happens before
                // zleZnaki.XmlString runs.
                File.WriteAllText(
                    _file,
                    zleZnaki.XmlString(xmlInMemory.Replace("<!DOCTYPE pasaz:Envelope SYSTEM \"loadOffers.dtd\">", string.Empty)),
                    Encoding.GetEncoding("UTF-8"));

                errMsg = string.Empty;
                rt = true;
            }
        }
        catch (Exception ex)
        {
            errMsg = ex.Message;
            rt = false;
        }
        finally
        {
            wbs = null;
        }

        return rt;
    }

    public bool GetFileRozmiaryXML(string _file)
    {
        bool rt = true;
        webserwis wbs;

        try
        {
            wbs = new webserwis();
            wbs.Kodowanie = Encoding.GetEncoding("UTF-8");

            string url = "http://aporema.com/timfashion/stany_z_cechami.xml";
            wbs.Redirect = true;




            // Same flow as the main feed, but no DOCTYPE is removed before zleZnaki.XmlString.
            string xmlInMemory = wbs.GET(url);
            if (wbs.Error != string.Empty)
            {
                errMsg = wbs.Error;
                rt = false;
            }
            else
            {
                File.WriteAllText(
                    _file,zleZnaki.XmlString( xmlInMemory),
                    Encoding.GetEncoding("UTF-8"));

                errMsg = string.Empty;
                rt = true;
            }
        }
        catch (Exception ex)
        {
            errMsg = ex.Message;
            rt = false;
        }
        finally
        {
            wbs = null;
        }

        return rt;
    }


    /// <summary>
    /// Test połączenia
    /// </summary>
    /// <returns></returns>
    public bool GetCheck()
    {
        // The try/finally deletes the temporary file even if the download throws. The return value
        // is computed before the finally block runs.
        string tempFile = Path.GetTempFileName();
        try
        {
            return GetFileRozmiaryXML(tempFile);
        }
        finally
        {
            // An IOException during deletion is swallowed so cleanup cannot replace the check's
            // result; other exception types still propagate.
            try { File.Delete(tempFile); }
            catch (IOException) { }
        }
    }


}
