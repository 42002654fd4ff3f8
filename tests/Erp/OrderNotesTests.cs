using System;
using System.Collections.Generic;
using lormeVan.Set.Zamowienia;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// The notes of an ERP document built from a shop order (lormeVan.Set.Zamowienia.Uwagi), as
    /// the invoice and receipt screens fill them: which settings apply to the document kind, their
    /// order, labels, and values sent to custom fields.
    /// </summary>
    public class OrderNotesTests
    {
        private static Uwagi Notes()
        {
            var u = new Uwagi();
            u.Ustawienia.AddRange(new[]
            {
                new Uwagi.Ustawienie { Sklep = 5, Klucz = "Telefon", Tekst = "Tel.:", Faktura = true },
                new Uwagi.Ustawienie { Sklep = 5, Klucz = "Uwagi", Tekst = "Uwagi klienta:", Paragon = true },
                new Uwagi.Ustawienie { Sklep = 5, Klucz = "NIP", Tekst = "NIP", All = true, BezPola = true },
                new Uwagi.Ustawienie { Sklep = 5, Klucz = "GUID", Faktura = true, PoleWlasne = "IdSklepu" },
                new Uwagi.Ustawienie { Sklep = 6, Klucz = "Uwagi", Tekst = "Inny sklep:", Faktura = true },
                new Uwagi.Ustawienie { Sklep = 5, Klucz = "kolor", Tekst = "Kolor:", Faktura = true },
            });
            u.DodajElement("Uwagi", "prosze dzwonic");
            u.DodajElement("GUID", "abc-1");
            u.DodajElement("NIP", "5260250274");
            u.DodajElement("Telefon", "  ");
            u.AdditionalValues = new List<bralaVik.web.dok.Fields> { new bralaVik.web.dok.Fields { SKU = "kolor", ValueField = "czerwony" } };
            return u;
        }

        [Fact]
        public void Invoice_notes_take_the_shops_invoice_and_all_document_settings_in_order_with_custom_fields_apart()
        {
            var u = Notes();

            string tekst = u.Stworz(5, false, false, true);

            // Telefon is empty, Uwagi is for receipts only, shop 6's setting is another shop's.
            Assert.Equal("5260250274" + Environment.NewLine + "Kolor: czerwony", tekst);
            var pole = Assert.Single(u.UwagiPoleWlasne);
            Assert.Equal("IdSklepu", pole.Nazwa);
            Assert.Equal("abc-1", pole.Wartosc);
        }

        [Fact]
        public void Receipt_notes_leave_out_invoice_settings()
        {
            var u = Notes();

            Assert.Equal("Uwagi klienta: prosze dzwonic" + Environment.NewLine + "5260250274", u.Stworz(5, false, true, false));
            Assert.Empty(u.UwagiPoleWlasne);
        }
    }
}
