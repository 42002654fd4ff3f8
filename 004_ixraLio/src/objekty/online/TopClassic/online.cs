/*
 * Downloads a full offer XML and a prices XML from fixed addresses with WebClient; the constructor
 * takes the usual setting arguments but reads none of them. Each method assigns its address field
 * right before use, so neither depends on an earlier call. GetCheck downloads the full offer into
 * a temporary file, deletes it, and reports whether the download succeeded. On failure, the
 * message is left in ErrMsg.
 */
using System;

namespace ixraLio.objekty.online.TopClassic;

/// <summary>
/// Obsługa ściągania XMLi online
/// </summary>
public class online
{
  
    public string ErrMsg { get { return errMsg; } }


    private string duzyXml = string.Empty;
    private string cenyXml = string.Empty;
    /// <summary>
    /// Set only when a download fails; a success leaves the last failure message in place.
    /// </summary>
    private string errMsg = string.Empty;

    public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
    }

    public bool GetCheck()
    {
        bool rt = false;
        string fileStr = string.Empty;
        duzyXml = string.Format("http://iclassic.topclassic.pl/offer/K1/all.xml");
        try
        {
            // The address was assigned just above, so fileStr always receives it here.
            if (duzyXml != string.Empty)
                fileStr = duzyXml;


            string tempFile = System.IO.Path.GetTempFileName();


            using (System.Net.WebClient wc = new System.Net.WebClient())
            {

                // WebClient.DownloadFile throws on network or HTTP errors, so rt becomes true only
                // after the file has been fully written.
                wc.DownloadFile(fileStr, tempFile);

                rt = true;
                // The temporary file is deleted only after a successful download; an exception
                // skips this step.
                if (System.IO.File.Exists(tempFile))
                    System.IO.File.Delete(tempFile);
            }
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



    public bool GetTopClassicDuzyXML(string _fileOut)
    {        
        bool rt = false;
        string fileStr = string.Empty;
        duzyXml = string.Format("http://iclassic.topclassic.pl/offer/K1/all.xml");
        try
        {
            using (System.Net.WebClient wc = new System.Net.WebClient())
            {

                // DownloadFile creates the file at _fileOut, replacing any existing one.
                wc.DownloadFile(duzyXml, _fileOut);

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
            fileStr = string.Empty;
        }
        return rt;
    }


    public bool GetTopClassicCenyXML(string _fileOut)
    {
        bool rt = false;
        string fileStr = string.Empty;
        cenyXml = string.Format("http://iclassic.topclassic.pl/offer/K1/prices.xml");
        try
        {
            using (System.Net.WebClient wc = new System.Net.WebClient())
            {

                // Same pattern as the full offer download, using the prices address set just
                // above.
                wc.DownloadFile(cenyXml, _fileOut);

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
            fileStr = string.Empty;
        }
        return rt;
    }
  
}
