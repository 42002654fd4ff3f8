/*
 * Wraps the product and stock downloads behind settings that the constructor reads from the
 * registry-backed store. The constructor loads email, token, currency, language and a day count.
 * Currency and Lang accept two values each and fall back to pln and pl, and the day count stays 0
 * unless it parses as an integer. GetProdukty and GetStany do not call GatitoConnector when email
 * or token is blank. They catch any exception and report failure through a false result, with the
 * message in ErrMsg.
 */
using System;
using System.ComponentModel;

namespace ixraLio.objekty.online.Gatito {
    class online {
        private string _backCurrency;
        private string _backLang;
        public string ErrMsg { get; private set; }
        private string Email { get; set; }
        private string Token { get; set; }
        private string Currency {
            get {
                // The getter returns pln when nothing is stored and lower-cases the value. The
                // setter's match is case-sensitive, so PLN from the settings is replaced by pln,
                // and EURO also becomes pln.
                return string.IsNullOrWhiteSpace(_backCurrency) ? "pln" : _backCurrency.ToLower();
            }
            set {
                _backCurrency = ("pln" == value || "euro" == value) ? value : "pln";
            }
        }
        private string Lang {
            get {
                return string.IsNullOrWhiteSpace(_backLang) ? "pl" : _backLang.ToLower();
            }
            set {
                // Same rule as Currency: en is kept, while EN or any other text becomes pl.
                _backLang = ("pl" == value || "en" == value) ? value : "pl";
            }
        }
        private int ProduktyDni { get; set; }
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {
            this.Email = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AdresEmailGatito", true, Conn);
            this.Token = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TokenAutGatito", true, Conn);
            this.Currency = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WalutaGatito", true, Conn);
            this.Lang = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WybranyJezykGatito", true, Conn);
            // A value such as 7 turns on the second, on-order export in PobierzDuzyXML. Blank or
            // non-numeric text such as 7d leaves 0. A negative number parses but acts like 0,
            // because only positive values trigger the second export.
            string la = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DniProduktyGatito", true, Conn);
            this.ProduktyDni = 0;
            if (!string.IsNullOrWhiteSpace(la)) {
                int z = 0;
                if (int.TryParse(la, out z))
                    this.ProduktyDni = z;
            }
        }
        public bool GetProdukty(BackgroundWorker backgroundWorker, string _file) {
            bool test = true;
            try {
                // Blank credentials are rejected before any request. ErrMsg is written only on
                // failure, so a successful call leaves any earlier message in place.
                if (string.IsNullOrWhiteSpace(this.Email) || string.IsNullOrWhiteSpace(this.Token)) {
                    test = false;
                    this.ErrMsg = "Email i token nie mogą być puste";
                } else {
                    var connector = new GatitoConnector();
                    // Exceptions from the downloads, or from loading and merging the two files,
                    // are caught by the catch below.
                    test = connector.PobierzDuzyXML(this.Email, this.Token, this.Currency, this.Lang, _file, backgroundWorker, ProduktyDni);
                }

            } catch (Exception ex) {
                test = false;
                ErrMsg = ex.Message;
            }

            return test;
        }

        public bool GetStany(BackgroundWorker backgroundWorker, string _file) {
            bool test = true;
            try {
                if (string.IsNullOrWhiteSpace(this.Email) || string.IsNullOrWhiteSpace(this.Token)) {
                    test = false;
                    this.ErrMsg = "Email i token nie mogą być puste";
                } else {
                    var connector = new GatitoConnector();
                    // The stock download takes no currency or language.
                    test = connector.PobierzStanyXML(this.Email, this.Token, _file, backgroundWorker);
                }

            } catch (Exception ex) {
                test = false;
                ErrMsg = ex.Message;
            }

            return test;
        }
    }

}
