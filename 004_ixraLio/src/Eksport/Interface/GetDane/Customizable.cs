/*
 * Fixed settings source for the custom application: Pobierz only sets AplikacjaID to 0, Aplikacja
 * to "Custom" and ModRewrite to true. It reads none of its arguments, so URL, credentials,
 * warehouse and token properties keep whatever values they already hold, which is null or zero on
 * a new instance.
 */
using bralaVik.Rejestry.Helpers;
using System;
using System.Data.SqlClient;

namespace ixraLio.Eksport.Interface.GetDane
{
    public class Customizable : IGetDane
    {
        public bool ModRewrite { get; set; }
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
        public String DBName { get; set; }
        public bool SymbolToId { get; set; }
        public int CzasPostoju { get; set; }
        public long MagazynId { get; set; }
        public long Magazyn2 { get; set; }
        public String ClientID { get; set; }
        public String ClientSecret { get; set; }
        public String TokenDate { get; set; }
        public String KodAutoryzacji { get; set; }
        public bool DebugMode { get; set; }
        public SqlConnection Conn { get; set; }
        public bool Sandbox { get; set; }//wersja sandbox

        /// <summary>
        /// idUstawienia, uWebserwis and uProdukty are taken to match the IGetDane signature and are
        /// not read; calling it again yields the same state.
        /// </summary>
        public void Pobierz(int idUstawienia, Webserwis uWebserwis, Produkty uProdukty)
        {
            this.AplikacjaID = 0;
            this.Aplikacja = "Custom";

            this.ModRewrite = true;
        }
    }
}
