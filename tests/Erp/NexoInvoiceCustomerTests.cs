/*
 * Checks that the private AddCustomer finds an existing company instead of creating one. The
 * session serves a single Clients object, whose Rows array holds the ERP's companies and answers
 * only the Wszystkie queries. Every other member throws, and the creating methods throw with a
 * message that says a second client was created, so creating a customer fails the test. The
 * buyer's tax number carries a PL prefix that the stored company lacks.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.PolaWlasne2;
using InsERT.Moria.Sfera;
using InsERT.Moria.Wydruki;
using InsERT.Mox.ObiektyBiznesowe;
using lormeVan.Set;
using lormeVan.Set.Faktury;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// The buyer of a nexo sales document (Faktury.Nexo.AddCustomer, which AddInvoice and AddReceipt
    /// call first): a company already in the ERP is found by its tax number, not created again.
    /// The session is the test's own, with the ERP's clients in memory; it creates none.
    /// </summary>
    public class NexoInvoiceCustomerTests
    {
        /// <summary>
        /// Serves as both the client list and its own data; only the two Wszystkie overloads
        /// answer, over Rows.
        /// </summary>
        private sealed class Clients : IPodmioty, IDane<Podmiot>
        {
            /// <summary>
            /// Must be assigned before the client queries it, since AsQueryable throws
            /// ArgumentNullException on a null array.
            /// </summary>
            public Podmiot[] Rows;
            public IDane<Podmiot> Dane => this;
            public IQueryable<Podmiot> Wszystkie(params string[] dolaczanieSciezki) => Rows.AsQueryable();
            public IQueryable<Podmiot> Wszystkie(Expression<Func<Podmiot, bool>> warunek) => Rows.AsQueryable().Where(warunek);
            public IQueryable<Podmiot> WszystkieFirmy() => throw new NotSupportedException();
            public Podmiot Pierwszy(Expression<Func<Podmiot, bool>> warunek) => throw new NotSupportedException();
            public IPodmiot UtworzFirme() => throw new NotSupportedException("a second client was created");
            public IPodmiot UtworzOsobe() => throw new NotSupportedException("a second client was created");
            public IPodmiot Znajdz(Podmiot podmiot) => throw new NotSupportedException();
            public IPodmiot Znajdz(string symbol) => throw new NotSupportedException();
        }

        private sealed class Session : Uchwyt
        {
            public readonly Clients Clients = new Clients();
            /// <summary>
            /// Gives Clients when T is one of its interfaces (IPodmioty or IDane&lt;Podmiot&gt;),
            /// and null otherwise.
            /// </summary>
            public override T PodajObiektTypu<T>() => Clients is T clients ? clients : default(T);
            public override bool ZalogujOperatora(string login, string haslo) => throw new NotSupportedException();
            public override IAsortymenty Asortymenty() => throw new NotSupportedException();
            public override IKorektyDokumentowSprzedazy KorektyDokumentowSprzedazy() => throw new NotSupportedException();
            public override IMiejscaUzyciaKontaktu MiejscaUzyciaKontaktu() => throw new NotSupportedException();
            public override IWydruki Wydruki() => throw new NotSupportedException();
            public override IPolaWlasneAdv2Accessor UtworzPolaWlasneAdv2Accessor(object encja, bool zapisywalny) => throw new NotSupportedException();
            public override void Dispose() { }
        }

        [Fact]
        public void A_repeat_buyer_whose_shop_tax_number_has_the_PL_prefix_is_the_company_saved_without_it()
        {
            // The company as AddCustomer saved it from the first order: NIP and NIPUE without "PL".
            Session session = new Session();
            // The stored company has the bare digits in both NIP and NIPUE, and its primary
            // address is in country Id 1.
            session.Clients.Rows = new[]
            {
                new Podmiot { Id = 7, Typ = (int)TypPodmiotu.Firma, NIP = "5250001009", NIPUE = "5250001009", AdresPodstawowy = new AdresPodmiotu { Panstwo = new Panstwo { Id = 1 } } }
            };
            IFaktura invoice = Fabryka.GetInvoice(2);
            invoice.Conn = session;

            // "PL5250001009" without its "PL" prefix is "5250001009", the stored NIP, so a match
            // needs the prefix ignored.
            var buyer = new Customer { Id = 42, CompanyName = "Firma", TAXID = "PL5250001009", Country = "PL" };
            // AddCustomer is found as a non-public instance method of the object the factory
            // returns. An exception inside it, such as the "second client" one, reaches the test
            // wrapped in TargetInvocationException.
            var found = (Message)invoice.GetType().GetMethod("AddCustomer", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(invoice, new object[] { buyer });

            Assert.True(found.Result, found.Msg);
            // 7 is the stored company's Id, not the shop buyer's 42.
            Assert.Equal(7, found.Id);
        }
    }
}
