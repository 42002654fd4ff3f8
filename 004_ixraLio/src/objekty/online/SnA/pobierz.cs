/*
 * Downloads one of two XML feeds whose addresses are read from stored settings at construction.
 * Both public getters go through GetFile. GetFile treats a response starting with "<html>" as an
 * error page: it strips the markup into ErrMsg and saves nothing. GetCheck tests the connection by
 * fetching the smaller feed into a temporary file and deleting it.
 */
using System;

namespace ixraLio.objekty.online.SnA;

/// <summary>
/// Obsługa ściągania XMLi online
/// </summary>
public class pobierz
{
    private string linkDuzy = string.Empty;
    private string linkMaly = string.Empty;

    /// <summary>
    /// Set only when a call fails, so after a success it still holds the previous failure's text.
    /// </summary>
    public string ErrMsg { get; private set; }

    public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
        linkDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SnALinkDuzy", true, Conn);
        linkMaly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SnALinkMaly", true, Conn);
    }

    /// <summary>
    /// Turns an error page into readable text. Tags and &amp;nbsp; entities are removed and the
    /// result is trimmed. Then every run of two or more whitespace characters becomes one space, so
    /// "&lt;p&gt;No   data&lt;/p&gt;&amp;nbsp;" becomes "No data".
    /// </summary>
    private string UsunHtml(string value)
    {
        // Remove HTML tags.
        string n = System.Text.RegularExpressions.Regex.Replace(value, "<[^>]+>|&nbsp;", "").Trim();

        // Remove repeated spaces.
        string s = System.Text.RegularExpressions.Regex.Replace(n, @"\s{2,}", " ");
          return s;
    }

    private bool GetFile(string fileOut,string url)
    {
        bool rt = true;
        try
        {

            webserwis wb = new webserwis { Kodowanie = System.Text.Encoding.UTF8 };

            var xml = wb.GET(url);
            // Both null and blank count as no error.
            if (String.IsNullOrWhiteSpace(wb.Error))
            {
                // Only the exact lowercase prefix "<html>" at position zero is caught; any other
                // response is written out unchanged.
                if (xml.StartsWith("<html>"))
                {
                    rt = false;
                    ErrMsg = UsunHtml(xml);
                }
                else
                {
                    // Uses WriteAllText's default encoding, UTF-8 without a byte-order mark.
                    System.IO.File.WriteAllText(fileOut, xml);
                }
            }
            else
            {
                rt = false;
                ErrMsg = wb.Error;
            }
        }
        catch (Exception ex)
        {
            rt = false;
            ErrMsg = ex.Message;
        }
        return rt;
    }

    public bool GetDuzy(string fileOut)
    {
       return GetFile(fileOut, linkDuzy);
    }

    public bool GetMaly(string fileOut)
    {
        return GetFile(fileOut, linkMaly);
    }

    public bool GetCheck()
    {
        string tempOut = System.IO.Path.GetTempFileName();
        bool ret = GetMaly(tempOut);
        System.IO.File.Delete(tempOut);
        return ret;
    }
}
