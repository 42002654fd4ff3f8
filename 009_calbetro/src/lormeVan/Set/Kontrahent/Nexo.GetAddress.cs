/*
 * Builds an address record for a contractor id from the Sfera object model. It finds the
 * contractor by id and copies its primary address, tax number, phone and short name into a new
 * Adresy. It takes the country id from the registration country, or otherwise from the address
 * country. Errors are not thrown: the message goes to ErrMsg and the partly filled record is still
 * returned.
 */
using InsERT.Moria.Sfera;
using System;
using System.Linq;

namespace lormeVan.Set.Kontrahent
{
    public partial class Nexo : iKontrahent
    {
        public Adresy GetAdres(int kontrahent, TypAdresu typ, OpcjaSzukaj opcja = null)
        {
            #region Zmienne
            // Id stays 0 when the contractor is unknown, has no primary address, or an exception
            // occurs before the copy.
            Adresy adres = new Adresy();
            adres.Id = 0;
            adres.MiejsceDostawyId = 0;
            // Reset so a message from an earlier call does not remain after a successful one.
            ErrMsg = string.Empty;

            InsERT.Moria.Klienci.IPodmioty iPodmioty = null;
            InsERT.Moria.Klienci.IPodmiot kontr = null;
            #endregion

            try
            {
                iPodmioty = ((Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();
                // A null result means no contractor has this id, and the empty record is returned.
                var czyNexoKontrahent = iPodmioty.Dane.Wszystkie().Where(k => k.Id == kontrahent).FirstOrDefault();
                if (czyNexoKontrahent != null)
                {
                    kontr = iPodmioty.Znajdz(czyNexoKontrahent);
                    if (kontr.Dane.AdresPodstawowy != null)
                    {
                        adres.Id = kontr.Dane.AdresPodstawowy.Id;
                        adres.Nazwa = kontr.Dane.NazwaSkrocona;
                        adres.NazwaPelna = kontr.Dane.NazwaSkrocona;
                        adres.NIP = kontr.Dane.NIP;
                        if (kontr.Dane.AdresPodstawowy.Panstwo != null)
                            adres.KrajISO = kontr.Dane.AdresPodstawowy.Panstwo.KodPanstwaUE;
                        adres.Miejscowosc = kontr.Dane.AdresPodstawowy.Szczegoly.Miejscowosc;
                        adres.NrLokalu = kontr.Dane.AdresPodstawowy.Szczegoly.NrLokalu;
                        adres.NrDomu = kontr.Dane.AdresPodstawowy.Szczegoly.NrDomu;
                        adres.KodPocztowy = kontr.Dane.AdresPodstawowy.Szczegoly.KodPocztowy;
                        adres.Telefon = kontr.Dane.Telefon;
                        adres.Ulica = kontr.Dane.AdresPodstawowy.Szczegoly.Ulica;
                        adres.Linia1 = kontr.Dane.AdresPodstawowy.Linia1;
                        // IsEmpty marks an address with neither a first line nor a street, though
                        // the other fields are still copied.
                        if (string.IsNullOrEmpty(kontr.Dane.AdresPodstawowy.Linia1) && string.IsNullOrEmpty(kontr.Dane.AdresPodstawowy.Szczegoly.Ulica))
                        {
                            adres.IsEmpty = true;
                        }
                    }
                    // The address country is used only when its Id is positive; otherwise Kraj
                    // keeps its default.
                    if (kontr.Dane.PanstwoRejestracji != null)
                    {
                        adres.Kraj = kontr.Dane.PanstwoRejestracji.Id;
                    }
                    else if (kontr.Dane.AdresPodstawowy != null && kontr.Dane.AdresPodstawowy.Panstwo != null && kontr.Dane.AdresPodstawowy.Panstwo.Id > 0)
                    {
                        adres.Kraj = kontr.Dane.AdresPodstawowy.Panstwo.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                // Fields set before the failure remain in the returned record.
                ErrMsg = ex.Message;
            }
            finally
            {
                iPodmioty = null;
                kontr = null;
            }
            return adres;
        }
    }
}
