/*
 * Drives PrintReceipt against a session whose fiscal device raises its events on a worker thread.
 * Session.PodajObiektTypu returns the Device for any interface it implements, and otherwise the
 * first Services entry of type T. The first two tests make the device finish with errors or block,
 * run PrintReceipt with a time limit and check the message it returns. The third registers the
 * Sales and Printout services, prints with Printer 0 and expects the exported bytes back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.PolaWlasne2;
using InsERT.Moria.Sfera;
using InsERT.Moria.Urzadzenia;
using InsERT.Moria.Wydruki;
using lormeVan.Set;
using lormeVan.Set.Faktury;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// A nexo receipt sent to a fiscal device the way the documents program does it
    /// (Fabryka.GetInvoice(2).PrintReceipt): the wait for the device's end of fiscalization and the
    /// message it leaves. The session is the test's own: its device answers with the events nexo raises.
    /// </summary>
    public class NexoReceiptFiscalizationTests
    {
        private sealed class Error : IFiscalError
        {
            public string GeneralComment { get; set; }
            public string DetailedComment { get; set; }
        }

        /// <summary>
        /// Carries only the error list the finished event hands over.
        /// </summary>
        private sealed class Outcome : IWynikFiskalizacji
        {
            public IEnumerable<IFiscalError> Errors { get; set; }
        }

        /// <summary>
        /// Fiskalizuj returns at once, and the events fire later on a thread-pool thread. Each
        /// event is raised once per call, so the caller must subscribe before calling Fiskalizuj
        /// and then wait for the end or block event.
        /// </summary>
        private sealed class Device : IFiskalizacjaDokumentu
        {
            public Exception Blocked;
            public IWynikFiskalizacji Result;
            public event EventHandler<FiskalizacjaRozpoczetaEventArgs> RozpoczetoFiskalizacje;
            public event EventHandler<FiskalizacjaZakonczonaEventArgs> ZakonczonoFiskalizacje;
            public event EventHandler<FiskalizacjaZablokowanaEventArgs> ZablokowanoFiskalizacje;

            public void Fiskalizuj(int idDokumentu, int idUrzadzenia) => Task.Run(() =>
            {
                RozpoczetoFiskalizacje?.Invoke(this, new FiskalizacjaRozpoczetaEventArgs { IdDokumentu = idDokumentu, IdUrzadzenia = idUrzadzenia });
                // Blocked wins: when it is set, the finished event is not raised at all, even if
                // Result is also set.
                if (Blocked != null)
                    ZablokowanoFiskalizacje?.Invoke(this, new FiskalizacjaZablokowanaEventArgs { IdDokumentu = idDokumentu, IdUrzadzenia = idUrzadzenia, Wyjatek = Blocked });
                else
                    ZakonczonoFiskalizacje?.Invoke(this, new FiskalizacjaZakonczonaEventArgs { IdDokumentu = idDokumentu, IdUrzadzenia = idUrzadzenia, Wynik = Result });
            });
        }

        private sealed class Sales : IDokumentySprzedazy, IDokumentySprzedazyDane
        {
            public IDokumentySprzedazyDane Dane => this;
            public IDokumentSprzedazy Utworz(InsERT.Moria.ModelDanych.Konfiguracja konfiguracja) => throw new NotSupportedException();
            /// <summary>
            /// Returns one document with Id 125, the DokId the printout test asks for; the other
            /// queries throw.
            /// </summary>
            public IQueryable<InsERT.Moria.ModelDanych.DokumentDS> Wszystkie(params string[] dolaczanieSciezki) => new[] { new InsERT.Moria.ModelDanych.DokumentDS { Id = 125 } }.AsQueryable();
            public IQueryable<InsERT.Moria.ModelDanych.DokumentDS> Wszystkie(Expression<Func<InsERT.Moria.ModelDanych.DokumentDS, bool>> warunek) => throw new NotSupportedException();
            public IQueryable<InsERT.Moria.ModelDanych.DokumentDS> WszystkieFirmy() => throw new NotSupportedException();
            public InsERT.Moria.ModelDanych.DokumentDS Pierwszy(Expression<Func<InsERT.Moria.ModelDanych.DokumentDS, bool>> warunek) => throw new NotSupportedException();
        }

        /// <summary>nexo's export: it writes &lt;SciezkaEksportu&gt;/&lt;NazwaDokumentuUzytkownika&gt;.pdf.</summary>
        private sealed class Printout : IWydruki, IWydruk, IParametryDrukowania
        {
            /// <summary>
            /// The bytes Eksport writes; the test compares the result's ContentFile with this same
            /// array.
            /// </summary>
            public static readonly byte[] Pdf = { 37, 80, 68, 70 };
            /// <summary>
            /// Returns itself for any template type, so one object is the printout service, the
            /// printout and its print parameters; no templates are offered.
            /// </summary>
            public IWydruk Utworz(InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku typWzorca) => this;
            public object ObiektDoWydruku { get; set; }
            public IParametryDrukowania ParametryDrukowania => this;
            public IEnumerable<InsERT.Moria.ModelDanych.WzorzecWydruku> DostepneWzorce => new InsERT.Moria.ModelDanych.WzorzecWydruku[0];
            public InsERT.Moria.ModelDanych.WzorzecWydruku WybranyWzorzec { get; set; }
            public string FormatEksportu { get; set; }
            public string SciezkaEksportu { get; set; }
            public string NazwaDokumentuUzytkownika { get; set; }
            /// <summary>
            /// SciezkaEksportu and NazwaDokumentuUzytkownika must both be set before Eksport, since
            /// Path.Combine throws on null.
            /// </summary>
            public void Eksport() => File.WriteAllBytes(Path.Combine(SciezkaEksportu, NazwaDokumentuUzytkownika + ".pdf"), Pdf);
            public IEnumerable<string> PobierzListeBledow() => new string[0];
            public void Dispose() { }
        }

        private sealed class Session : Uchwyt
        {
            public readonly Device Device = new Device();
            public readonly List<object> Services = new List<object>();
            /// <summary>
            /// The Device is checked first; then Services are searched in the order they were
            /// added.
            /// </summary>
            public override T PodajObiektTypu<T>() => Device is T device ? device : Services.OfType<T>().FirstOrDefault();
            public override bool ZalogujOperatora(string login, string haslo) => throw new NotSupportedException();
            public override IAsortymenty Asortymenty() => throw new NotSupportedException();
            public override IKorektyDokumentowSprzedazy KorektyDokumentowSprzedazy() => throw new NotSupportedException();
            public override IMiejscaUzyciaKontaktu MiejscaUzyciaKontaktu() => throw new NotSupportedException();
            /// <summary>
            /// The Printout is offered only through Services, so this override throws.
            /// </summary>
            public override IWydruki Wydruki() => throw new NotSupportedException();
            public override IPolaWlasneAdv2Accessor UtworzPolaWlasneAdv2Accessor(object encja, bool zapisywalny) => throw new NotSupportedException();
            public override void Dispose() { }
        }

        private static Message Print(Session session)
        {
            IFaktura receipt = Fabryka.GetInvoice(2);
            receipt.Conn = session;
            receipt.Trans = null;
            // PrintReceipt runs on a worker and gets 10 seconds, so a call that never sees the
            // device's end event fails the assertion instead of hanging the test run.
            Task<Message> run = Task.Run(() => receipt.PrintReceipt(new ReceiptPrintInput { DokId = 125, Printer = 3, Time = 10, PrintName = "*", ReceiptType = 0 }));
            Assert.True(run.Wait(TimeSpan.FromSeconds(10)), "the receipt still waits for the device");
            // If PrintReceipt threw, Result rethrows it wrapped in an AggregateException.
            return run.Result;
        }

        [Fact]
        public void Finished_fiscalization_reports_the_device_errors_after_the_end_message()
        {
            Session session = new Session();
            // One device error, with general comment "Brak papieru" and detailed comment "(kod
            // 3)".
            session.Device.Result = new Outcome { Errors = new[] { new Error { GeneralComment = "Brak papieru", DetailedComment = "(kod 3)" } } };

            Message result = Print(session);

            Assert.True(result.Result);
            // The end text is followed directly by the general comment, a space and the detailed
            // comment: "Fiskalizacja zakończona" + "Brak papieru" + " " + "(kod 3)".
            Assert.Equal("Fiskalizacja zakończonaBrak papieru (kod 3)", result.Msg);
        }

        [Fact]
        public void Blocked_fiscalization_ends_the_wait_with_the_device_exception()
        {
            Session session = new Session();
            session.Device.Blocked = new InvalidOperationException("Drukarka zablokowana");

            Message result = Print(session);

            // Msg is exactly the exception's Message; the Result flag is not checked here.
            Assert.Equal("Drukarka zablokowana", result.Msg);
        }

        [Fact]
        public void Receipt_printout_returns_the_exported_pdf()
        {
            Session session = new Session();
            session.Services.Add(new Sales());
            session.Services.Add(new Printout());
            IFaktura receipt = Fabryka.GetInvoice(2);
            receipt.Conn = session;

            // Called directly on the test thread, without the time limit Print uses.
            Message result = receipt.PrintReceipt(new ReceiptPrintInput { DokId = 125, Printer = 0, PrintName = "Drukarka", ReceiptType = 0 });

            Assert.True(result.Result, result.Msg);
            // Assert.Equal compares the two byte arrays element by element.
            Assert.Equal(Printout.Pdf, result.ContentFile);
        }
    }
}
