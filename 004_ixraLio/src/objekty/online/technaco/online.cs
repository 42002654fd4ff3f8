/*
 * Downloads data exports from a remote web service and saves each response as a UTF-8 file, using
 * a login and password read through rejestry.GetRejestry. Each public getter picks a result type
 * and passes it to GetFile, which posts it and reports failure through a false return and ErrMsg
 * instead of throwing. GetCheck tests access by fetching a price export into a temporary file and
 * then deleting it.
 */
using System;

namespace ixraLio.objekty.online.technaco;

/// <summary>
/// Obsługa ściągania XMLi online
/// </summary>
public class online
{
    private string login = string.Empty;
    private string pwd = string.Empty;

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
        // Credentials are read once here, and every later GetFile call reuses them.
        login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TechnacoLogin", true, Conn);
        pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TechnacoPwd", true, Conn);
    }

    public bool GetKat(string _file)
    {
        return GetFile(_file, "SPresentTree");
    }
    public bool GetDuzyXML(string _file)
    {
        return GetFile(_file, "StoItemBase");
    }
    public bool GetCeny(string _file)
    {
        return GetFile(_file, "StoItemPriceOrd");
    }
    public bool GetStany(string _file)
    {
        return GetFile(_file, "StoItemQtyFree");
    }
    public bool GetCheck()
    {
        string tempFile = System.IO.Path.GetTempFileName();
        bool ret = GetFile(tempFile, "StoItemPriceOrd");
        // The temporary file is removed whether or not the download succeeded; only the result
        // flag is kept.
        if (System.IO.File.Exists(tempFile))
            System.IO.File.Delete(tempFile);
        return ret;
    }
    private bool GetFile(string _file, string _action)
    {
        bool rt = true;
        webserwis wbs;

        try
        {
            wbs = new webserwis();

            string url = "http://www.technaco.cz/i6ws/Default.asmx/GetResult?";
            wbs.Auth = new System.Net.NetworkCredential(login, pwd);
            wbs.TimeOut = 1440000;
            // The action name becomes the resultType form field, e.g. resultType=StoItemQtyFree
            // for GetStany.
            string output = wbs.POST(url, string.Format("resultType={0}", _action));
            // On a service error nothing is written, so any existing file at _file stays as it
            // was.
            if (wbs.Error != string.Empty)
            {
                errMsg = wbs.Error;
                rt = false;
            }
            else
            {
                System.IO.File.WriteAllText(_file, output, System.Text.Encoding.GetEncoding("UTF-8"));
                // Cleared on success so ErrMsg describes only the latest call.
                errMsg = string.Empty;
                rt = true;
            }
        }
        catch (Exception ex)
        {
            // Any exception, including a failed file write, becomes false with its message kept in
            // ErrMsg.
            errMsg = ex.Message;
            rt = false;
        }
        finally
        {
            wbs = null;
        }

        return rt;
    }


}
