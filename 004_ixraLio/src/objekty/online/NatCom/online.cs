/*
 * Holds NatCom credentials and the two feed URLs read from the settings registry, downloads the
 * full or the small feed to a file through SendHelper, and checks access. Results come back as
 * booleans, with the reason stored in ErrMsg. After a failed download, that reason is taken from
 * SendHelper's LastError.
 */
using ixraLio.Eksport;

namespace ixraLio.objekty.online.NatCom;

internal class online
{
    private string User { get; set; }
    private string Password { get; set; }
    private string UrlDuzyXML { get; set; }
    private string UrlMalyXML { get; set; }

    public string ErrMsg => errMsg;
    private string errMsg = string.Empty;
    
    public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
        User = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NatComLogin", true, Conn);
        Password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NatComHaslo", true, Conn);
        UrlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NatComLinkDoPlikuDuzyXML", true, Conn);
        UrlMalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NatComLinkDoPlikuMalyXML", true, Conn);
    }

    public bool GetProduktyXML(string _fileOut)
    {
        // DoRequest receives the URL, the output path and the credentials, and when it returns
        // false the reason is copied from SendHelper.LastError.
        if (SendHelper.DoRequest(UrlDuzyXML, _fileOut, true, User, Password)) return true;
        errMsg = SendHelper.LastError;
        return false;
    }

    public bool GetMalyXML(string _fileOut)
    {
        if (SendHelper.DoRequest(UrlMalyXML, _fileOut, true, User, Password)) return true;
        errMsg = SendHelper.LastError;
        return false;
    }

    public bool GetCheck()
    {
        // Both links are checked before the credentials, so when a link and the credentials are
        // all empty, only the link message is reported.
        if (string.IsNullOrWhiteSpace(UrlDuzyXML) || string.IsNullOrWhiteSpace(UrlMalyXML))
        {
            errMsg = "Linki do plików nie mogą być puste";
            return false;
        }
        if (string.IsNullOrWhiteSpace(User) || string.IsNullOrWhiteSpace(Password))
        {
            errMsg = "Użytkownik bądź hasło nie mogą być puste.";
            return false;
        }
        // Only the small feed is requested, through the overload without an output file. Its
        // boolean result is not used, because the outcome is judged from LastStatusCode.
        SendHelper.DoRequest(UrlMalyXML, true, User, Password);
        // Any status other than exactly 200 fails. For example, a 404 produces the HTTP-code
        // message with 404, followed on a new line by LastError when that is not blank.
        if (200 != SendHelper.LastStatusCode)
        {
            errMsg = $"Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {SendHelper.LastStatusCode}";

            if (!string.IsNullOrWhiteSpace(SendHelper.LastError))
            {
                errMsg += $"{System.Environment.NewLine}Opis błędu: {SendHelper.LastError}";
            }
            return false;
        }
        return true;
    }
}
