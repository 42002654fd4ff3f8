/*
 * Reads a login, a password, a file id and a full feed address from stored settings at
 * construction. GetFile downloads from the stored feed address through HttpHelpers.GetBasicHttp
 * and saves the content as UTF-8, keeping any error in ErrMsg. GetCheck first checks the settings,
 * then requests an address built from the file id instead. Because of that, the check can pass or
 * fail independently of the address that GetFile uses.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.Spokey;

/// <summary>
/// Obsługa ściągania XMLi online
/// </summary>
public class online
{
    private string login = string.Empty;
    private string pwd = string.Empty;
    /// <summary>
    /// Read only by GetCheck to build its test address; GetFile does not use it.
    /// </summary>
    private string idPliku = string.Empty;
    /// <summary>
    /// Full download address for GetFile; it is not derived from the file id.
    /// </summary>
    private string duzyXML = string.Empty;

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
        login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SpokeyLogin", true, Conn);
        pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SpokeyPwd", true, Conn);
        idPliku = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SpokeyId", true, Conn);

        duzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SpokeyDuzyXML", true, Conn);
    }


    /// <summary>
    /// Pobieranie pliku
    /// </summary>
    /// <returns></returns>
    public bool GetFile(string _file)
    {
        bool rt = true;

        try
        {
            // The returned object carries a Wynik success flag, the Content and an ErrMsg, and
            // these drive the branches below.
            var result = HttpHelpers.GetBasicHttp(duzyXML, login, pwd, "-");
            if (result.Wynik)
            {
                    rt = true;
                    // The content string is encoded as UTF-8 when written.
                    File.WriteAllText(_file, result.Content, System.Text.Encoding.GetEncoding("UTF-8"));
                    errMsg = string.Empty;
                }
            else
            {
                rt = false;
                errMsg = result.ErrMsg;
            }
        }
        catch (Exception ex)
        {
            errMsg = ex.Message;
            rt = false;
        }

        return rt;
    }


    /// <summary>
    /// Test połączenia
    /// </summary>
    /// <returns></returns>
    public bool GetCheck()
    {
        bool rt = true;
        string aresDuzyXml;

        try
        {
            // Settings are checked in order. A missing file id is reported first, then a missing
            // login or password, and only after both pass is a request made.
            if (String.IsNullOrWhiteSpace(idPliku))
            {
                errMsg = string.Format("Pole Id pliku nie zostało uzupełnione.{0}Id pliku należy przepisać z linku udostępnionego przez dystrybutora", Environment.NewLine);
                rt = false;
            }
            else if (String.IsNullOrWhiteSpace(login) || String.IsNullOrWhiteSpace(pwd))
            {
                errMsg = "Login lub hasło nie zostało podane";
                rt = false;
            }
            else
            {
                // The file id becomes one path segment of a fixed address, so it must be copied
                // exactly as it appears in the shared link.
                aresDuzyXml = string.Format("http://www.spokey.pl/xml/{0}/data.xml", idPliku);

                var result = HttpHelpers.GetBasicHttp(aresDuzyXml, login, pwd, "-");


                // Only Wynik is taken from the result. The content is discarded, and this branch
                // leaves ErrMsg unchanged.
                rt = result.Wynik;
            }
        }
        catch (Exception ex)
        {
            errMsg = ex.Message;
            rt = false;
        }
        return rt;
    }
}
