/*
 * Returns the database Id of a customer looked up by symbol through the connection held in Conn,
 * creating a person record when none is found. A found record's Id is returned as is; otherwise a
 * new person is filled from the first and last name in dane, saved, and its Id returned. Any
 * failed save or exception yields 0 and leaves a message in ErrMsg.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Validation;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Transactions;

namespace lormeVan.Set.Kontrahent
{
    public partial class Nexo : iKontrahent
    {
        public object UrlAPI { get; set; }
        public bool IsAdded { get; set; }
        public bool ErrorLogCmd { get; set; }
        public EventLogHelper evLog { get; set; }
        public bool ReplaceCompanyName { get; set; }
        public int EventID { get; set; }
        public bool IsCompany { get; set; }
        public int CountryId { get; set; }
        public string ErrMsg { get; set; }
        public object Conn { get; set; }
        public object Trans { get; set; }
        public bool AktualizujTelefonZawszeJakoPodstawowy { get; set; }
        public bool AlwaysAddNewDeliveryAddress { get; set; }
        public bool WysylajPowiadomieniaKSEFEmail { get; set; }
        public bool IsDeliveryAddress { get; set; }

        public bool IsMainAddress { get; set; }

        private bool AddressWithOutAPI { get; set; }
        private string ConnStr { get; set; }

        /// <summary>
        /// Pobranie Jednorazowego - brak w Nexo - Stare
        /// </summary>
        public int GetJednorazowy(string symbol, Dane dane, Adres adres, int FirmaId = 0)
        {
            var id = 0;
            IPodmioty Klienci = null;
            IPodmiot Podmiot = null;
            try
            {
                // Conn must hold a Uchwyt before this call; any other object makes the cast throw,
                // and the catch then returns 0.
                Klienci = ((Uchwyt)Conn).PodajObiektTypu<IPodmioty>();
                Podmiot = Klienci.Znajdz(symbol);
                if ((Podmiot != null))
                {
                    id = Podmiot.Dane.Id;
                }
                else
                {
                    
                    using (var anonPodm = Klienci.UtworzOsobe())
                    {
                        // When SymbolAutoSubiekt is set, the symbol passed in is ignored and one
                        // is generated instead.
                        if (dane.SymbolAutoSubiekt)
                        {
                            anonPodm.AutoSymbol();
                        }
                        else
                        {
                            anonPodm.Dane.Sygnatura.PelnaSygnatura = symbol;
                        }
                        // A null Imie or Nazwisko makes Trim throw, so the call ends in the catch
                        // with 0. Names " Jan " and "Kowalski" give the short name "Jan Kowalski".
                        anonPodm.Dane.Osoba.Imie = dane.Imie.Trim();
                        anonPodm.Dane.Osoba.Nazwisko = dane.Nazwisko.Trim();
                        anonPodm.Dane.NazwaSkrocona = dane.Imie.Trim() + " " + dane.Nazwisko.Trim();
                        if (!anonPodm.Zapisz())
                        {
                            id = 0;
                            foreach (ITypedDataErrorInfo item in anonPodm.Bledy)
                            {
                                foreach (var error in item.MemberErrors)
                                {
                                    // Only each member error's key is added, one per line, after
                                    // whatever ErrMsg already holds, since it is not cleared
                                    // first.
                                    ErrMsg = ErrMsg + error.Key + Environment.NewLine;
                                }
                            }
                        }
                        else
                        {

                            id = anonPodm.Dane.Id;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Unlike a failed save, an exception replaces any earlier ErrMsg text instead of
                // adding to it.
                ErrMsg = err.Message;
                id = 0;
            }
            finally
            {
                Klienci = null;
                Podmiot = null;
            }
            // 0 is the failure value for both a failed save and an exception.
            return id;
        }
    }
}
