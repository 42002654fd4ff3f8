/*
 * Fills the IGetDane settings for application ID 1, "s2s", by copying connection, client, token,
 * warehouse and product-handling values from a Webserwis and a Produkty object. The class has no
 * DBName property, and Conn is left unset. Pobierz ends by setting ModRewrite to true whatever the
 * inputs.
 */
using bralaVik.Rejestry.Helpers;
using System;
using System.Data.SqlClient;

namespace ixraLio.Eksport.Interface.GetDane
{
    class s2s: IGetDane
    {
        public int AplikacjaID { get; set; }
        public String Aplikacja { get; set; }
        public String Url { get; set; }
        public String Login { get; set; }
        public String Pwd { get; set; }
        public bool BasicAuth { get; set; }
        public String BasicLogin { get; set; }
        public String BasicPwd { get; set; }
        public String Zrodlo { get; set; }
        public String Webserwis { get; set; }
        public String SeparatorAtrybutu { get; set; }
        public bool SymbolToId { get; set; }
        public int CzasPostoju { get; set; }
        public long MagazynId { get; set; }
        public long Magazyn2 { get; set; }
        public String ClientID { get; set; }
        public String ClientSecret { get; set; }
        public SqlConnection Conn { get; set; }
        public bool ModRewrite { get; set; }
        public string TokenDate { get; set; }
        public String KodAutoryzacji { get; set; }
        public bool DebugMode { get; set; }
        public bool Sandbox { get; set; }//wersja sandbox

        /// <summary>
        /// uWebserwis.Online() is called before the copy, so every value read afterwards reflects
        /// the object's state after that call; idUstawienia is not used. Sandbox comes from
        /// uWebserwis while DebugMode comes from uProdukty, and both objects must be non-null.
        /// </summary>
        public void Pobierz(int idUstawienia, Webserwis uWebserwis, Produkty uProdukty)
        {
            this.AplikacjaID = 1;
            this.Aplikacja = "s2s";

            uWebserwis.Online();
            this.ClientID = uWebserwis.ClientID;
            this.ClientSecret = uWebserwis.ClientSecret;
            this.TokenDate = uWebserwis.TokenDate;
            this.KodAutoryzacji = uWebserwis.CodeAuth;

            this.Url = uWebserwis.Serwis;
            this.Login = uWebserwis.Login;
            this.Pwd = uWebserwis.Pwd;
            this.Zrodlo = uWebserwis.Source;
            this.Webserwis = uWebserwis.typWebserwisu;

            this.SeparatorAtrybutu = uProdukty.SeparatorAtrybutu;
            this.SymbolToId = uProdukty.SymbolToId;
            this.CzasPostoju = uProdukty.CzasPostoju;
            this.MagazynId = uWebserwis.MagazynId;
            this.Magazyn2 = uWebserwis.Magazyn2;
            this.Sandbox = uWebserwis.Sandbox;
            this.DebugMode = uProdukty.DebugMode;

            this.BasicAuth = uWebserwis.BasicAuth;
            // With BasicAuth off, both basic credentials are set to empty strings and never left
            // null; with it on, they are copied as they are, even when empty.
            if (this.BasicAuth)
            {
                this.BasicLogin = uWebserwis.BasicLogin;
                this.BasicPwd = uWebserwis.BasicPwd;
            }
            else
            {
                this.BasicPwd = this.BasicLogin = string.Empty;
            }

            this.ModRewrite = true;
        }
    }
}
