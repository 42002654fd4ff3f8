/*
 * Downloads category, full and quick-update XML files over FTP through the
 * AbstractFtpDownloadWrapper base, and a price file over SFTP with separate credentials. Remote
 * paths come from stored settings, with built-in defaults when blank. Both hosts come from
 * application settings. GetIMG is a static helper: it reads the FTP credentials itself and
 * downloads one image by name to a local path.
 */
using System;
using System.Diagnostics;

namespace ixraLio.objekty.online.super7;

/// <summary>
/// Obsługa ściągania XMLi online
/// </summary>
public class pobierz : Downloaders.Ftp.AbstractFtpDownloadWrapper
{
    private string kategoriePath;
    private string duzyPath;
    private string malyPath;
    private string cenyPath;
    private string loginCeny;
    private string pwdCeny;
    /// <summary>
    /// Static field initialisers run once per type, so both host values are read from application
    /// settings once, not per instance.
    /// </summary>
    private static string superSiodemkaHost = Properties.Settings.Default.Super7Host;
    private static string superSiodemkaCenyHost = Properties.Settings.Default.Super7CenyHost;

    /// <summary>
    /// Written only by GetCeny.
    /// </summary>
    private string errMsg;

    /// <summary>
    /// The base constructor receives the setting names "LSuper7", "PSuper7" and "TrybSuper7", the
    /// same names GetIMG reads for its own connection.
    /// </summary>
    public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        : base(_registry_Logowanie, Conn, idUstawienia, null, "LSuper7", "PSuper7", "TrybSuper7")
    {

        kategoriePath = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KategorieSuper7", true, Conn);
        // Each path falls back to a default when its setting is blank or whitespace, so an unset
        // category path becomes /Categories.xml.
        if (String.IsNullOrWhiteSpace(kategoriePath))
            kategoriePath = "/Categories.xml";

        duzyPath = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DuzySuper7", true, Conn);
        if (String.IsNullOrWhiteSpace(duzyPath))
            duzyPath = "/AllArticles.xml";

        malyPath = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MalySuper7", true, Conn);
        if (String.IsNullOrWhiteSpace(malyPath))
            malyPath = "/FastUpdate.xml";

        cenyPath = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PlikCenySuper7", true, Conn);
        if (String.IsNullOrWhiteSpace(cenyPath))
            cenyPath = "/PlikiS7/13557.txt";

        // host belongs to the base class and is assigned here from the static setting.
        host = superSiodemkaHost;
        loginCeny = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LCenySuper7", true, Conn);
        pwdCeny = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PCenySuper7", true, Conn);
    }

    public bool GetGrupyXML(string fileOut)
    {
        // Each getter builds a SimpleFtpDownloader for its remote path and passes it, together
        // with fileOut, to the base DownloadFile.
        return DownloadFile(fileOut, new Downloaders.Ftp.SimpleFtpDownloader(this.kategoriePath));
    }

    public bool GetDuzyXML(string fileOut)
    {
        return DownloadFile(fileOut, new Downloaders.Ftp.SimpleFtpDownloader(this.duzyPath));
    }

    public bool GetMalyXML(string fileOut)
    {
        return DownloadFile(fileOut, new Downloaders.Ftp.SimpleFtpDownloader(this.malyPath));
    }
    /// <summary>
    /// Uses the separate price credentials and price host, not the FTP login that the base class
    /// uses.
    /// </summary>
    public bool GetCeny(string _fileOut)
    {
        bool rt = false;
        string fileStr = string.Empty;
        try
        {
            ftpconnect ftp = new ftpconnect();
            ftp.UseBinary = true;
            ftp.Host = superSiodemkaCenyHost;
            ftp.User = loginCeny;
            ftp.Password = pwdCeny;

            // Passive mode is turned off here whatever the TrybSuper7 setting says.
            ftp.UsePasive = false;
            ftp.UseSFTP = true; // używanie sftp
            // Port 22 is set explicitly together with UseSFTP.
            ftp.Port = 22; // domyślny port SFTP to 22

            string remotePath = string.Empty;
            remotePath = cenyPath;
            ftp.Download(remotePath, _fileOut);

            // ftpconnect reports download failures through Error; a whitespace-only Error is
            // treated as success, and exceptions are caught below.
            if (!String.IsNullOrWhiteSpace(ftp.Error))
            {
                errMsg = ftp.Error;
                rt = false;
            }
            else
            {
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

    /// <summary>
    /// Static, so it needs no instance. It reads the same login, password and mode settings named
    /// in the constructor's base call, then downloads one file from the main host.
    /// </summary>
    public static bool GetIMG(string _ftpFile, string _hddFile, string _registry_Logowanie, string app, string Conn,
        string idUstawienia)
    {
        bool rt = false;
        string fileStr = string.Empty;
        try
        {
            string login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LSuper7", true, Conn);
            string pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PSuper7", true, Conn);
            // Passive mode is on only when the stored text equals true.ToString(), which is
            // exactly "True"; the comparison is case-sensitive.
            bool passiveMode = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybSuper7", true, Conn) == true.ToString();

            // The download is skipped only when both login and password are blank; either one
            // alone is enough to attempt it.
            if (String.IsNullOrWhiteSpace(login) && String.IsNullOrWhiteSpace(pwd))
                rt = false;
            else
            {
                ftpconnect ftp = new ftpconnect
                {
                    UseBinary = true,
                    Host = superSiodemkaHost,
                    User = login,
                    Password = pwd,
                    UsePasive = passiveMode

                };

                // A leading slash is added, so _ftpFile is taken relative to the server root:
                // "img/a.jpg" is requested as "/img/a.jpg".
                ftp.Download(string.Format("/{0}", _ftpFile), _hddFile);
                // Success requires Error to be exactly empty. Unlike in GetCeny, a null or
                // whitespace-only Error counts as failure here.
                if (ftp.Error == string.Empty)
                    rt = true;
            }
        }
        catch (Exception ex)
        {
            // Exceptions are written to the event log with app as the source, and the caller only
            // sees false.
            new EventLog(Conn) { Source = app }.WriteEntry("Błąd podczas pobierania zdjęcia Super Siódemka. Opis: " + ex.Message,
                System.Diagnostics.EventLogEntryType.Error);
            rt = false;
        }
        finally
        {
            fileStr = string.Empty;
        }
        return rt;
    }
}
