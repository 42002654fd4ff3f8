/*
 * Runs the nexo customer client against an in-memory session and checks the rows it leaves behind.
 * Customers holds the Podmiot rows, and Kinds gives the default countries, address types and
 * contact kinds. NoUsagePlaces answers every contact usage place look-up with nothing.
 * Session.PodajObiektTypu hands Customers or Kinds to the client by type. Each test builds a new
 * Session, may seed the company with Id 8 through Company, gets the client through Klient and then
 * inspects the Podmiot objects the client changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.PolaWlasne2;
using InsERT.Moria.Sfera;
using InsERT.Moria.Wydruki;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Validation;
using lormeVan.Set;
using lormeVan.Set.Kontrahent;
using Xunit;
using TypAdresuNexo = InsERT.Moria.ModelDanych.TypAdresu;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// Customers written into Subiekt nexo (Fabryka.GetKlient(2), as the invoice and order screens
    /// take it): a new company, a changed company and an added address. The session is the test's
    /// own: it keeps the customers, countries, address and contact kinds nexo gives, and no
    /// contact usage place.
    /// </summary>
    public class NexoCustomerTests
    {
        /// <summary>
        /// In-memory IDane: every query runs over List with LINQ to objects, so the client's
        /// condition expressions run as plain delegates. WszystkieFirmy returns every row
        /// unfiltered, and Pierwszy gives null when no row matches.
        /// </summary>
        private sealed class Rows<T> : IDane<T> where T : class
        {
            public readonly List<T> List = new List<T>();
            public IQueryable<T> Wszystkie(params string[] dolaczanieSciezki) => List.AsQueryable();
            public IQueryable<T> Wszystkie(Expression<Func<T, bool>> warunek) => List.AsQueryable().Where(warunek);
            public IQueryable<T> WszystkieFirmy() => List.AsQueryable();
            public T Pierwszy(Expression<Func<T, bool>> warunek) => List.AsQueryable().FirstOrDefault(warunek);
        }

        /// <summary>
        /// Wraps one Podmiot; Zapisz reports success without storing anything, so the row's state
        /// is exactly what the client set on Dane. Usun and the two throwing properties make a test
        /// fail if the client reaches them.
        /// </summary>
        private sealed class Customer : IPodmiot
        {
            public Customer(Podmiot dane) { Dane = dane; }
            public Podmiot Dane { get; }
            public bool Zapisz() => true;
            public bool Usun() => throw new NotSupportedException();
            public IEnumerable<ITypedDataErrorInfo> Bledy => Enumerable.Empty<ITypedDataErrorInfo>();
            public void AutoSymbol() { }
            /// <summary>
            /// Both Typ and TypAdresu get the given type and Szczegoly starts empty. The returned
            /// object is the one appended to Dane.Adresy, so whatever the client fills in
            /// afterwards is visible on the row.
            /// </summary>
            public AdresPodmiotu DodajAdres(TypAdresuNexo typAdresu)
            {
                var adres = new AdresPodmiotu { Typ = typAdresu, TypAdresu = typAdresu, Szczegoly = new AdresSzczegoly() };
                Dane.Adresy.Add(adres);
                return adres;
            }
            public IOperacjePodmiotuDlaDokumentu OperacjePodmiotuDlaDokumentu => throw new NotSupportedException();
            public IPrzedstawiciele Przedstawiciele => throw new NotSupportedException();
            public void Dispose() { }
        }

        private sealed class Customers : IPodmioty
        {
            public readonly Rows<Podmiot> Rows = new Rows<Podmiot>();
            public IDane<Podmiot> Dane => Rows;
            public IPodmiot UtworzFirme() => Add(new Podmiot { Firma = new DanePodmiotuFirma() });
            public IPodmiot UtworzOsobe() => Add(new Podmiot { Osoba = new DanePodmiotuOsoba() });
            public IPodmiot Znajdz(Podmiot podmiot) => new Customer(podmiot);
            /// <summary>
            /// Compares Sygnatura.PelnaSygnatura, so every row needs a non-null Sygnatura: Add
            /// creates one and Company sets "KOWALSKI". Gives null when no symbol matches.
            /// </summary>
            public IPodmiot Znajdz(string symbol) => Rows.List.Where(p => p.Sygnatura.PelnaSygnatura == symbol).Select(p => new Customer(p)).FirstOrDefault();

            private IPodmiot Add(Podmiot podmiot)
            {
                // Ids follow the list length: on an empty list the first created row gets 1; after
                // Company seeded its row, the next created row would get 2 even though the seeded
                // row is 8.
                podmiot.Id = Rows.List.Count + 1;
                podmiot.Sygnatura = new Sygnatura();
                Rows.List.Add(podmiot);
                return new Customer(podmiot);
            }
        }

        /// <summary>
        /// One object serves three services: each DaneDomyslne returns this instance, so the
        /// defaults are its properties. Only the country list is queryable, holding Polska (Id 1)
        /// and Niemcy (Id 2, code DE); the address type and contact kind lists throw.
        /// </summary>
        private sealed class Kinds : IPanstwa, IPanstwaDaneDomyslne, ITypyAdresu, ITypyAdresowDaneDomyslne, IRodzajeKontaktu, IRodzajeKontaktuDaneDomyslne
        {
            private readonly Rows<Panstwo> panstwa = new Rows<Panstwo>();
            public Kinds()
            {
                // The PL property initializer has already run here, so the list holds the same
                // instance that the default PL returns.
                panstwa.List.Add(PL);
                panstwa.List.Add(new Panstwo { Id = 2, Nazwa = "Niemcy", KodPanstwaUE = "DE" });
            }
            IDane<Panstwo> IObiektyBiznesowe<Panstwo, IDane<Panstwo>>.Dane => panstwa;
            IPanstwaDaneDomyslne IPanstwa.DaneDomyslne => this;
            public Panstwo PL { get; } = new Panstwo { Id = 1, Nazwa = "Polska", KodPanstwaUE = "PL" };

            IDane<TypAdresuNexo> IObiektyBiznesowe<TypAdresuNexo, IDane<TypAdresuNexo>>.Dane => throw new NotSupportedException();
            ITypyAdresowDaneDomyslne ITypyAdresu.DaneDomyslne => this;
            public TypAdresuNexo Glowny { get; } = new TypAdresuNexo { Id = 1 };
            public TypAdresuNexo DoWysylki { get; } = new TypAdresuNexo { Id = 2 };
            public TypAdresuNexo Dostawy { get; } = new TypAdresuNexo { Id = 3 };

            IDane<RodzajKontaktu> IObiektyBiznesowe<RodzajKontaktu, IDane<RodzajKontaktu>>.Dane => throw new NotSupportedException();
            IRodzajeKontaktuDaneDomyslne IRodzajeKontaktu.DaneDomyslne => this;
            /// <summary>
            /// Company tags its seeded email with this same Email instance.
            /// </summary>
            public RodzajKontaktu Email { get; } = new RodzajKontaktu { Id = 3 };
            public RodzajKontaktu Telefon { get; } = new RodzajKontaktu { Id = 1 };
        }

        // No usage place of contacts is defined in this nexo.
        private sealed class NoUsagePlaces : IMiejscaUzyciaKontaktu
        {
            /// <summary>
            /// A new empty list on every call; Znajdz gives null for any name, which is the
            /// situation the email test covers.
            /// </summary>
            public IDane<MiejsceUzyciaKontaktu> Dane => new Rows<MiejsceUzyciaKontaktu>();
            public IMiejsceUzyciaKontaktu Znajdz(string nazwa) => null;
        }

        private sealed class Session : Uchwyt
        {
            public readonly Customers Customers = new Customers();
            public readonly Kinds Kinds = new Kinds();
            /// <summary>
            /// Returns the first of Customers and Kinds that is a T, or null. Because Kinds
            /// implements the country, address type and contact kind interfaces, that one object
            /// answers all three.
            /// </summary>
            public override T PodajObiektTypu<T>() => new object[] { Customers, Kinds }.OfType<T>().FirstOrDefault();
            public override IMiejscaUzyciaKontaktu MiejscaUzyciaKontaktu() => new NoUsagePlaces();
            public override bool ZalogujOperatora(string login, string haslo) => throw new NotSupportedException();
            public override IAsortymenty Asortymenty() => throw new NotSupportedException();
            public override IKorektyDokumentowSprzedazy KorektyDokumentowSprzedazy() => throw new NotSupportedException();
            public override IWydruki Wydruki() => throw new NotSupportedException();
            public override IPolaWlasneAdv2Accessor UtworzPolaWlasneAdv2Accessor(object encja, bool zapisywalny) => throw new NotSupportedException();
            public override void Dispose() { }
        }

        /// <summary>
        /// The factory's 2 selects the nexo client; Conn must be set before any call so the client
        /// works against this session.
        /// </summary>
        private static iKontrahent Klient(Session session)
        {
            iKontrahent klient = Fabryka.GetKlient(2);
            klient.Conn = session;
            return klient;
        }

        /// <summary>
        /// Seeds a company straight into the list rather than through Add, so its Id stays 8, the
        /// number the tests pass to the client. It has symbol KOWALSKI, NIP 5250001009 and one
        /// primary email contact.
        /// </summary>
        private static Podmiot Company(Session session)
        {
            var podmiot = new Podmiot { Id = 8, Typ = 2, Aktywny = true, Firma = new DanePodmiotuFirma { Nazwa = "Kowalski Sp. z o.o." }, NIP = "5250001009", Sygnatura = new Sygnatura { PelnaSygnatura = "KOWALSKI" } };
            podmiot.Kontakty.Add(new Kontakt { Rodzaj = session.Kinds.Email, Wartosc = "biuro@kowalski.pl", Podstawowy = true });
            session.Customers.Rows.List.Add(podmiot);
            return podmiot;
        }

        [Fact]
        public void A_German_company_whose_tax_number_starts_with_a_lowercase_code_is_stored_with_one_code()
        {
            var session = new Session();
            // The lowercase "de" prefix in the NIP is the case under test: the expected result is
            // NIPUE "DE123456789" (upper-cased code kept) and NIP "123456789" (code removed).
            var d = new Dane { CzyFirma = true, SymbolAutoSubiekt = true, Firma = "Muster GmbH", Kraj = "DE", NIP = "de123456789" };
            d.Ustawienia.DefaultReport = "--None--";
            d.Ustawienia.DefaultCurency = "--None--";
            iKontrahent klient = Klient(session);

            // ErrMsg is only the message shown if the assertion fails.
            Assert.True(klient.Dodaj(d, null, null), klient.ErrMsg);

            // The session started with no rows, so Single also fails if the client created more
            // than one customer.
            Podmiot stored = session.Customers.Rows.List.Single();
            Assert.Equal("DE123456789", stored.NIPUE);
            Assert.Equal("123456789", stored.NIP);
        }

        [Fact]
        public void A_company_gets_its_new_email_without_a_usage_place_of_contacts()
        {
            var session = new Session();
            Podmiot podmiot = Company(session);
            iKontrahent klient = Klient(session);

            // ChangeEmail asks for the mail to be replaced; the session has no usage place of
            // contacts, so the change must succeed without one.
            bool changed = klient.ZmienKontrahenta(8, new Dane { CzyFirma = true, Firma = "Kowalski Sp. z o.o.", Kraj = "PL", NIP = "5250001009", ChangeEmail = true, Mail = "sklep@kowalski.pl" });

            Assert.True(changed, klient.ErrMsg);
            // Single over primary contacts fails if the client added a second primary email
            // instead of changing the existing one.
            Assert.Equal("sklep@kowalski.pl", podmiot.Kontakty.Single(k => k.Podstawowy).Wartosc);
        }

        [Fact]
        public void An_address_without_a_street_and_with_a_long_house_number_is_added()
        {
            var session = new Session();
            Podmiot podmiot = Company(session);
            iKontrahent klient = Klient(session);

            // An empty street and house number "Zalesie 124a" are added as the Glowny address of
            // company 8.
            bool added = klient.DodajAdres(8, new Adres { Nazwa = "Kowalski Sp. z o.o.", Kraj = "PL", Ulica = "", NrDomu = "Zalesie 124a", KodPocztowy = "05-500", Miasto = "Piaseczno" }, lormeVan.Set.Kontrahent.TypAdresu.Glowny);

            Assert.True(added, klient.ErrMsg);
            // Expected Linia2 is postal code, one space, city: "05-500" + " " + "Piaseczno". It is
            // read from AdresPodstawowy, so the added main address must become the row's primary
            // address.
            Assert.Equal("05-500 Piaseczno", podmiot.AdresPodstawowy.Linia2);
        }
    }
}
