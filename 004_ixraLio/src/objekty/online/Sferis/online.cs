/*
 * Reads an address, a login and a password from stored settings once, at construction. GetFile
 * downloads the document at that address with basic credentials, following redirects and decoding
 * as UTF-8. It passes the text through zleZnaki.XmlString, saves it as UTF-8 and records the
 * outcome in ErrMsg. GetCheck reuses GetFile against a temporary file to test the connection.
 */
using System;
using System.Text;
using System.IO;
using ixraLio.objekty.AB;

namespace ixraLio.objekty.online.Sferis;
public class online
{
    public string ErrMsg { get { return errMsg; } }
    private string link = string.Empty;
    private string errMsg;
    private string login = string.Empty;
    private string haslo = string.Empty;

    public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
        // All three values are read only here, so a change to the stored settings needs a new
        // instance.
        link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SferisLink", true, Conn);
        login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SferisLogin", true, Conn);
        haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SferisHaslo", true, Conn);
    }

    public bool GetFile(string _file)
    {
        bool rt = true;
        webserwis wbs;

        try
        {
            wbs = new webserwis();
            wbs.Kodowanie = Encoding.UTF8;
            wbs.Redirect = true;
            wbs.Auth = new System.Net.NetworkCredential(login, haslo);
            string xmlInMemory = wbs.GET(link);
            // webserwis reports a transport failure through Error instead of throwing, so no file
            // is written in this branch.
            if (wbs.Error != string.Empty)
            {
                errMsg = wbs.Error;
                rt = false;
            }
            else
            {

                File.WriteAllText(_file, zleZnaki.XmlString(xmlInMemory), Encoding.UTF8);
                // Cleared on success, so ErrMsg describes only the latest call.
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
    public bool GetCheck()
    {
        // GetTempFileName creates an empty file, which GetFile overwrites. GetFile catches its own
        // exceptions, so the file is deleted whatever the result.
        string tmp = Path.GetTempFileName();
        bool ret = GetFile(tmp);
        File.Delete(tmp);
        return ret;
    }
}
