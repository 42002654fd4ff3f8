/*
 * Downloads a file from the address stored in the "LiSource" setting. The value is held in the
 * field login and used directly as the download address. GetFile saves to the given path with
 * WebClient. GetCheck downloads to a temporary file and deletes it. Both return false and put the
 * exception message in ErrMsg when the download fails.
 */
using System;

namespace ixraLio.objekty.online.iSource;

public class pobierz
{
    private string login = string.Empty;
    private string pwd = string.Empty;
    private string id = string.Empty;

    public string ErrMsg { get { return errMsg; } }
    private string errMsg = string.Empty;

    public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
        // Only this one setting is read; nothing else is loaded from stored settings.
        login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LiSource", true, Conn);
    }
    public bool GetFile(string _fileOut)
    {
        bool rt = false;
        string fileStr = string.Empty;
        try
        {
            System.Net.WebClient Client = new System.Net.WebClient();
            // WebClient.DownloadFile throws on failure, so reaching the next line means the file
            // was written.
            Client.DownloadFile(login, _fileOut);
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
        bool rt = false;
        string fileStr = string.Empty;
        try
        {
            string temp = System.IO.Path.GetTempFileName();
            System.Net.WebClient Client = new System.Net.WebClient();
            Client.DownloadFile(login, temp);
            rt = true;

            // The temporary file is removed only after a successful download; an exception skips
            // this step.
            if (System.IO.File.Exists(temp))
                System.IO.File.Delete(temp);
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
