/*
 * Downloads the two Unimet XML files over HTTP with Chilkat, using links read through
 * rejestry.GetRejestry in the constructor. GetStanyXML fetches the MalyXML link and GetDuzyXML the
 * DuzyXML link, both through GetFile. GetFile reports success as a bool and leaves the reason in
 * ErrMsg. The files it writes are what UnimetConnector later parses.
 */
using Chilkat;
using System;
using System.IO;
using Path = System.IO.Path;

namespace ixraLio.objekty.online.Unimet
{
  internal class online
  {
    string DuzyXML;
    string MalyXML;
    public string ErrMsg { get; set; }

    /// <summary>
    /// The two links are read only here, so a changed registry value takes effect only for a new
    /// instance.
    /// </summary>
    public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
      this.DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "UnimetDuzyXML", true, Conn);
      this.MalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "UnimetMalyXML", true, Conn);
    }

    public bool GetStanyXML(string _fileOut)
    {
      return GetFile(_fileOut, this.MalyXML);
    }

    public bool GetDuzyXML(string _fileOut)
    {
      return GetFile(_fileOut, this.DuzyXML);
    }

    /// <summary>
    /// Every path sets ErrMsg: empty on success, a fixed message when the unlock or download fails,
    /// or the exception text. Cookies are kept only in memory on a new Http object per call, so
    /// none carry over between calls.
    /// </summary>
    private bool GetFile(string _file, string url)
    {
      bool ok = false;
      Chilkat.Http http = null;
      try
      {
        http = new Chilkat.Http();
        bool success;
        success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
        if (success)
        {
          Chilkat.HttpRequest req;
          req = new Chilkat.HttpRequest();
          http.UserAgent = webserwisy.UserAgent;
          http.CookieDir = "memory";
          http.SendCookies = true;
          http.SaveCookies = true;
          // Download writes the response straight to the given path, and its bool result alone
          // decides the outcome.
          if (http.Download(url, _file))
          {
            ErrMsg = string.Empty;
            ok = true;
          }
          else
          {
            ErrMsg = "Błąd podczas pobierania pliku";
            ok = false;
          }
        }
        else
        {
          ok = false;
          ErrMsg = "Błąd komponentu Chilkat.";
        }
      }
      catch (Exception e)
      {
        ErrMsg = e.Message;
        ok = false;
      }
      finally
      {
        http = null;
      }
      return ok;
    }

    /// <summary>
    /// Checks only the stock link, by downloading it to a temporary file that is then deleted. An
    /// empty link returns false and leaves ErrMsg unchanged.
    /// </summary>
    public bool GetCheck()
    {
      bool ok = false;
      if (!string.IsNullOrWhiteSpace(this.MalyXML))
      {
        string ImportTmpFile = System.IO.Path.GetTempFileName();
        try
        {
          ok = GetFile(ImportTmpFile, this.MalyXML);
        }
        finally
        {
          try { File.Delete(ImportTmpFile); }
          catch (IOException) { }
        }
      }
      return ok;
    }
  }
}
