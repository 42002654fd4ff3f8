/*
 * Holds the settings and nested per-area inputs for one export run as a single mutable object. The
 * constructor gives many strings an empty value and creates fresh nested objects, so callers can
 * fill those members without null checks. Other members keep their type default: the connection
 * strings, Client_id, Client_secret, KodAutoryzacji, Magazyn2, Kontrahenci, List, Platnosci and
 * Stany. inputFTP groups the FTP connection fields and has no constructor of its own.
 */
using ixraLio.Eksport.Interface.Kategorie;
using ixraLio.Eksport.Interface.Parametr;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Interface.Zamowienia;
using ixraLio.ERP.wyslij.kontrahenci;
using ixraLio.ERP.wyslij.listy;
using ixraLio.ERP.wyslij.stany;
using ixraLio.ERP.wyslij.magazyn;
using ixraLio.ERP.raporty.platnosci;
using ixraLio.ERP.raporty.powiazane;
using System;
using System.Collections.Generic;
using ixraLio.Eksport.Interface.Gradacja;
using ixraLio.Eksport.Interface.Status;


namespace ixraLio.Eksport.Interface
{
    /// <summary>
    /// Any member added here that callers expect to be non-null needs a default in the constructor
    /// below, because nothing else initializes it.
    /// </summary>
    public class input
    {
        public bool SetKeys { get; set; }
        public string RefreshToken { get; set; }
        public string AccessToken { get; set; }
        /// <summary>
        /// Starts as an empty list, so ids can be appended straight away without a null check.
        /// </summary>
        public List<long> Downloaded { get; set; }
        public string ConnStrEmo { get; set; }
        public string ConnStrCalbetro { get; set; }
        public int CzasPostoju { get; set; }
        public int IdUstawienia { get; set; }
       
        public int DeleteParamsOnUpdate { get; set; }
        public string Login { get; set; }
        public string Pwd { get; set; }
        public string Client_id { get; set; }
        public string Client_secret { get; set; }
        public string KodAutoryzacji { get; set; }
        /// <summary>
        /// Null means no token date is known yet; the constructor sets it to null explicitly.
        /// </summary>
        public DateTime? TokenDate { get; set; }
        public string Url { get; set; }
        public bool ModRewrite { get; set; }
        public bool AuthBasic { get; set; }
        public bool Sandbox { get; set; }
        public string LoginBasic { get; set; }
        public string PwdBasic { get; set; }
        public string Aplikacja { get; set; }
        public string Webserwis { get; set; }
        public long MagazynId { get; set; }
        public long Magazyn2 { get; set; }
        public int AplikacjaID { get; set; }
        public string Zrodlo { get; set; }
        public string DBName { get; set; }
        public int StoreId { get; set; }
        public int KatGlownaId { get; set; }
        public bool DebugMode { get; set; }
        public bool SellyStanDostawcyJakoNull { get; set; }

        public Options Opcje { get; set; }
        public Parametr.Parametr Parametr { get; set; }
        public Gradacja.Gradacja Gradacja { get; set; }
        public Kategoria Kategoria { get; set; }
        public ixraLio.ERP.wyslij.kontrahenci.Raport Kontrahenci { get; set; }
        public listy List { get; set; }
        public ixraLio.ERP.raporty.platnosci.Raport Platnosci { get; set; }
        public magazyny Magazyny { get; set; }
        public ixraLio.ERP.raporty.powiazane.Raport Powiazany { get; set; }
        public Zam Zam { get; set; }
        public ProduktInput Produkt { get; set; }
        public Status.Status Status { get; set; }
        public List<objekty.ERP.wyslij.grupaAtrybutow> GrupaAtrybutow { get; set; }
        public MultiSklep Sklepy { get; set; }
        public produkty Stany { get; set; }

        public inputFTP FTP { get; set; }

        /// <summary>
        /// Defaults set here: empty strings, zero ids (MagazynId, AplikacjaID, StoreId,
        /// KatGlownaId), false flags apart from ModRewrite, and new nested objects. Kontrahenci,
        /// List, Platnosci and Stany are not created, so they stay null until assigned.
        /// </summary>
        public input()
        {
            TokenDate = null;
            SetKeys = false;
            // Chained assignment, so both tokens receive the same empty string.
            AccessToken = RefreshToken = string.Empty;
            Downloaded = new List<long>();
            // ModRewrite is the only flag that the constructor sets to true.
            ModRewrite = true;
            Sandbox = false;
            MagazynId = 0;
            AplikacjaID = 0;
            Login = string.Empty;
            AuthBasic = false;
            LoginBasic = string.Empty;
            PwdBasic = string.Empty;
            Pwd = string.Empty;
            Url = string.Empty;
            Zrodlo = string.Empty;
            DBName = string.Empty;
            StoreId = 0;
            KatGlownaId = 0;
            Aplikacja = string.Empty;
            Parametr = new Parametr.Parametr();
            Gradacja = new Gradacja.Gradacja();
            Kategoria = new Kategoria();
            Magazyny = new magazyny();
            Powiazany = new ixraLio.ERP.raporty.powiazane.Raport();
            Zam = new Zam();
            Produkt = new ProduktInput();
            GrupaAtrybutow = new List<objekty.ERP.wyslij.grupaAtrybutow>();
            Opcje = new Options();
            Status = new Status.Status();
            Sklepy = new MultiSklep();
            Webserwis = string.Empty;
            FTP = new inputFTP();
        }
    }

    /// <summary>
    /// Without a constructor, Host, Pwd, User and Type start null, Port starts at 0 and Passive
    /// starts false until they are set.
    /// </summary>
    public class inputFTP
    {
        public string Host { get; set; }
        public string Pwd { get; set; }
        public string User { get; set; }
        public string Type { get; set; }
        public int Port { get; set; }
        public bool Passive { get; set; }
    }
}
