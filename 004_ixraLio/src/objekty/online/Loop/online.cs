/*
 * Downloads the large product file from a path read from settings, using the Chilkat HTTP
 * component, and reports failures through ErrMsg and a false result. GetDuzyXML saves to a given
 * file, while GetCheck downloads into a temporary file and then deletes it. Both refuse to start
 * when the path setting is blank, and both hand the actual download to GetFile.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ixraLio.objekty.online.Loop;

public class online
{
    #region pola

    /// <summary>
    /// Download address, read once in the constructor from the LoopDuzyXML setting; when it is
    /// blank, nothing can be fetched.
    /// </summary>
    private string DuzyXML;

    public string ErrMsg
    {
        get => errMsg;
        set => errMsg = value;
    }

    private string errMsg;

    #endregion

    #region funkcje

    public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
        DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoopDuzyXML", true, Conn);
    }

    public bool GetDuzyXML(string _fileOut)
    {
        if (string.IsNullOrWhiteSpace(DuzyXML))
        {
            ErrMsg = "Ścieżka do pliku z produktami nie jest uzupełniona. Uzupełnij w celu przetworzenia oferty.";
            return false;
        }

        return GetFile(_fileOut, DuzyXML, "Duzy XML");
    }

    private bool GetFile(string _file, string url, string rodzajPliku)
    {
        bool result = false;
        Chilkat.Http http = null;

        try
        {
            http = new Chilkat.Http();
            // If the component cannot be unlocked, no request is sent and the method reports a
            // component error instead.
            bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");

            if (success)
            {
                Chilkat.HttpRequest req = new Chilkat.HttpRequest();

                http.UserAgent = webserwisy.UserAgent;
                // Cookies are kept in memory and are both sent and saved, so cookies set during
                // this download are reused within it and nothing is written to disk.
                http.CookieDir = "memory";
                http.SendCookies = true;
                http.SaveCookies = true;
                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;
                http.UseIEProxy = true;
                bool success2 = http.Download(url, _file);

                if (!success2)
                {
                    errMsg = string.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku,
                        http.LastErrorText);
                    result = false;
                }
                else
                {
                    // Cleared on success so that a message from an earlier failed call does not
                    // linger.
                    errMsg = string.Empty;
                    result = true;
                }
            }
            else
            {
                result = false;
                errMsg = "Błąd komponentu Chilkat.";
            }
        }
        catch (Exception ex)
        {
            errMsg = String.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, ex.Message);
            result = false;
        }
        finally
        {
            http = null;
        }

        return result;
    }

    public bool GetCheck()
    {
        bool result = false;

        if (!string.IsNullOrWhiteSpace(DuzyXML))
        {
            string tempFile = Path.GetTempFileName();
            result = GetFile(tempFile, DuzyXML, "Duzy XML");
            // The temp file is deleted whether or not the download succeeded, since only the
            // result is needed.
            File.Delete(tempFile);
        }
        else
        {
            ErrMsg = "Ścieżka do pliku z produktami nie jest uzupełniona. Uzupełnij w celu sprawdzenia oferty.";
            return false;
        }

        return result;
    }

    #endregion
}
