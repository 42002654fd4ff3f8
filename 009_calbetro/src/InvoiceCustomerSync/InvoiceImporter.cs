/*
 * Resolves currencies and invoice-line products through a Moria handle held in Conn, which must be
 * set before either method runs. ResolveCurrency turns a currency code into a Waluta record and
 * falls back to the default PLN. ImportLine looks up the product for an invoice line by barcode or
 * symbol. When no product matches, it either creates one or, if preserve is set, reports it
 * missing. ImportLine returns every outcome, failures included, as a Message rather than throwing.
 */
using System;
using System.Linq;
using InsERT;

using InsERT.Mox.ObiektyBiznesowe;
using subiekt_api.ProgramOpt;
using InsERT.Moria.Sfera;
using subiekt_api;
using subiekt_api.Faktury;
using subiekt_api.Common;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.ModelDanych;
using calbetro.Connection;
using InsERT.Moria.Dokumenty;

namespace InvoiceCustomerSync
{
    internal partial class InvoiceImporter : lormeVan.Set.Faktury.IFaktura
    {
        private lormeVan.Set.Zamowienia.ConnectionInfo connectionInfo;
        public lormeVan.Set.Zamowienia.ConnectionInfo ConnectionInfo { get => connectionInfo; set => connectionInfo = value; }

        private string errorMessage;
        public string ErrMsg { get => errorMessage; set => errorMessage = value; }

        /// <summary>
        /// Held as object but cast to InsERT.Moria.Sfera.Uchwyt at each use, so it must hold that
        /// type.
        /// </summary>
        private object connection;
        public object Conn { get => connection; set => connection = value; }

        private object transaction;
        public object Trans { get => transaction; set => transaction = value; }

        private lormeVan.Set.Connection.Wejcie data;
        public lormeVan.Set.Connection.Wejcie Dane { get => data; set => data = value; }

        private InsERT.Moria.ModelDanych.Waluta ResolveCurrency(string a)
        {
            // Any code outside this list, checked without regard to case, resolves to PLN. This
            // includes "PLN" itself and a null code, because OrdinalIgnoreCase compares null as
            // unequal rather than throwing.
            string[] codes = { "Eur", "USD", "GBP", "CHF", "BTC", "EEK", "RUB", "DKK", "NOK", "SEK", "JPY" };
            InsERT.Moria.Waluty.IWaluty currencies = null;
            InsERT.Moria.ModelDanych.Waluta currency = null;
            try
            {
                currencies = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Waluty.IWaluty>();
                // The list check ignores case, so both "EUR" and "Eur" are looked up. The lookup
                // upper-cases the code, so "Eur" finds the "EUR" symbol.
                if (codes.Contains(a, StringComparer.OrdinalIgnoreCase))
                    currency = currencies.Dane.Wszystkie().Where(w => w.Symbol == a.ToUpper()).FirstOrDefault();
                else
                    currency = currencies.DaneDomyslne.PLN;
            } catch
            {
                // The service is fetched again inside the handler, so a failure here, such as Conn
                // not being a Uchwyt, leaves the method as an exception.
                currencies = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Waluty.IWaluty>();
                currency = currencies.DaneDomyslne.PLN;
            } finally { currencies = null; }

            // Can be null when a listed code such as "JPY" has no matching symbol in the database,
            // because only an exception leads to the PLN fallback.
            return currency;
        }


        /// <summary>
        /// With preserve set to true, a missing product is only reported, never created. On success
        /// the Message Id holds the product's database Id.
        /// </summary>
        private lormeVan.Set.Faktury.Message ImportLine(lormeVan.Set.Faktury.Lines line, bool preserve)
        {
            // Starts as a failure with Id 0, so any branch that doesn't set success reports
            // failure.
            lormeVan.Set.Faktury.Message result = new lormeVan.Set.Faktury.Message() { Msg = string.Empty, Result = false, StackTrace = string.Empty, Id = 0 };
            InsERT.Moria.ModelDanych.Asortyment product = null;
            InsERT.Moria.ModelDanych.JednostkaMiary unit;
            InsERT.Moria.Asortymenty.IAsortyment item;
            InsERT.Moria.Asortymenty.IRodzajeAsortymentu kinds = null;
            try
            {
                // Compares the line's EAN with each product's base-unit primary barcode only when
                // the EAN is non-empty. Otherwise only Symbol == SKU can match, and the first
                // match wins. For example, an empty EAN with SKU "A1" matches only the symbol
                // "A1".
                product = ((InsERT.Mox.ObiektyBiznesowe.IDane<InsERT.Moria.ModelDanych.Asortyment>)((InsERT.Mox.ObiektyBiznesowe.IObiektyBiznesowe<InsERT.Moria.ModelDanych.Asortyment, InsERT.Moria.Asortymenty.IAsortymentyDane>)((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>()).Dane).Wszystkie().Where(asortyment => (!string.IsNullOrEmpty(line.EAN) && asortyment.PodstawowaJednostkaMiaryAsortymentu.PodstawowyKodKreskowy.Kod == line.EAN) || asortyment.Symbol == line.SKU).FirstOrDefault();

                if (product == null)
                {
                    if (!preserve)
                    {
                        InsERT.Moria.Asortymenty.IAsortymenty products = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>();
                        unit = lormeVan.Set.Produkty.Nexo.GetJM(line.Unit, (InsERT.Moria.Sfera.Uchwyt)Conn);

                        // The using block disposes the new business object whether or not Zapisz
                        // succeeds.
                        using (item = products.Utworz())
                        {
                            item.Dane.Symbol = line.SKU;
                            item.Dane.Nazwa = line.Name;

                            // The base unit must be added first, because the next block reads it
                            // back to attach the barcode.
                            item.JednostkiMiary.DodajPodstawowaJednostkeMiary(unit);
                            if (!string.IsNullOrEmpty(line.EAN))
                            {
                                InsERT.Moria.ModelDanych.JednostkaMiaryAsortymentu baseUnit = item.JednostkiMiary.PobierzPodstawowaJednostkaMiary();
                                // A barcode is added and made primary only when the unit has none
                                // yet.
                                if (baseUnit.PodstawowyKodKreskowy == null)
                                {
                                    InsERT.Moria.ModelDanych.KodKreskowy barcode = new InsERT.Moria.ModelDanych.KodKreskowy();
                                    barcode.Kod = line.EAN;
                                    baseUnit.KodyKreskowe.Add(barcode);
                                    baseUnit.PodstawowyKodKreskowy = barcode;
                                }
                            }

                            item.Dane.SklepInternetowy = false;
                            kinds = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Asortymenty.IRodzajeAsortymentu>();
                            // Service lines get the Usluga kind with SposobRozbiciaNaPartie set to
                            // 0. All other lines get the Towar kind.
                            if (line.IsService)
                            {
                                item.Dane.Rodzaj = kinds.DaneDomyslne.Usluga;
                                item.Dane.SposobRozbiciaNaPartie = 0;
                            } else
                            {
                                item.Dane.Rodzaj = kinds.DaneDomyslne.Towar;
                            }

                            // On a failed save, each member error is appended as "SKU -
                            // error<br>", while Result stays false and Id stays 0.
                            if (!item.Zapisz())
                            {
                                result.Result = false; foreach (InsERT.Mox.Validation.ITypedDataErrorInfo errorInfo in item.Bledy) { foreach (System.Linq.IGrouping<InsERT.Mox.Validation.IDataError, string> group in errorInfo.MemberErrors) { result.Msg += string.Format("{0} - {1}<br>", line.SKU, group.Key); } }
                            }
                            else
                            {
                                result.Id = item.Dane.Id;
                                result.Result = true;
                                result.Msg = "Product created";
                                result.StackTrace = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        result.Result = false;
                        result.Msg = string.Format("Product {0} not exists.", line.SKU);
                        result.StackTrace = string.Empty;
                        result.Id = 0;
                    }
                } else
                {
                    // A product that already exists is reported with the same "Product created"
                    // text as a new one, so only Result and Id carry meaning here.
                    result.Result = true;
                    result.Msg = "Product created";
                    result.StackTrace = string.Empty;
                    result.Id = product.Id;
                }


            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast of Conn or an error from GetJM, becomes a
                // failed Message that carries the exception's message and stack trace.
                result.Result = false;
                result.Msg = ex.Message;
                result.StackTrace = ex.StackTrace;
                result.Id = 0;
            }
            return result;
        }
    }
}
