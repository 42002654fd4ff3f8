using System;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;

namespace allegro_api
{
    /// <summary>
    /// What the Allegro connection check is made with: the program's name (the log's source), the
    /// program's database, the settings id and the Allegro account settings of that id.
    /// </summary>
    public class Wejscie
    {
        public string AppName { get; set; }

        public string ConnStrEmo { get; set; }

        public int IdUstawienia { get; set; }

        public bralaVik.Rejestry.Helpers.Allegro uAllegro { get; set; }
    }

    /// <summary>
    /// The main window's check whether the Allegro account of a setting is connected.
    /// </summary>
    public static class Connection
    {
        /// <summary>
        /// True when the account's token is valid or could be refreshed (AllegroREST.CheckAutorize);
        /// otherwise the reason goes to the program's log and the answer is false.
        /// </summary>
        public static bool Check(Wejscie dane)
        {
            string errMsg;
            try
            {
                AllegroREST rest = new AllegroREST(dane.ConnStrEmo, dane.uAllegro, dane.IdUstawienia, obiekty.Allegro.RESTApi.ApiKey,
                    obiekty.Allegro.RESTApi.ClientID, obiekty.Allegro.RESTApi.ClientSecret, obiekty.Allegro.RESTApi.RedirectUri);
                if (rest.CheckAutorize(dane.IdUstawienia, DateTime.Now))
                    return true;
                errMsg = rest.ErrMsg;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            new EventLogHelper(dane.ConnStrEmo, dane.IdUstawienia, dane.AppName, true, true)
                .WriteEntry("Brak połączenia z Allegro. " + errMsg, EventType.Error);
            return false;
        }
    }
}
