/*
 * Builds the nexo services a receipt needs from RealProxy objects that answer by member name.
 * Answers returns the value registered for a method or property name, or the default for unnamed
 * value types, or null. Session.Serve registers one such proxy per service interface, and
 * PodajObiektTypu returns it by exact type. The test chains Serve calls for configurations,
 * statuses, currencies, warehouses, orders and sales documents. It then checks that AddReceipt for
 * order 7 leaves the created document pointing at warehouse 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Waluty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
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
    /// A nexo receipt made from a shop document the way the documents program does it
    /// (Fabryka.GetInvoice(2).AddReceipt). The session is the test's own: each nexo object answers
    /// the members the test names and gives defaults for the rest.
    /// </summary>
    public class NexoReceiptTests
    {
        private sealed class Answers : RealProxy
        {
            private readonly Dictionary<string, object> values = new Dictionary<string, object>();

            /// <summary>
            /// The pairs alternate name and value, e.g. ("Dane", x) stores values["Dane"] = x. A
            /// repeated name keeps its last value, and an odd count throws IndexOutOfRangeException
            /// on the last name.
            /// </summary>
            public Answers(Type type, object[] pairs) : base(type)
            {
                for (int i = 0; i < pairs.Length; i += 2)
                    values[(string)pairs[i]] = pairs[i + 1];
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                // Dropping "get_" turns get_Dane into Dane, so a property and a method share one
                // key, and both Wszystkie overloads get the same answer. An unnamed value type
                // gets its default (false, 0); void and unnamed reference types get null.
                if (!values.TryGetValue(call.MethodName.Replace("get_", ""), out object value) && type.IsValueType && type != typeof(void))
                    value = Activator.CreateInstance(type);
                // Setter calls have no stored key and return void, so assignments made to a proxy
                // are dropped.
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// T has to be an interface (or a MarshalByRefObject type) for RealProxy to build the
        /// transparent proxy.
        /// </summary>
        private static T Nexo<T>(params object[] answers) => (T)new Answers(typeof(T), answers).GetTransparentProxy();

        private sealed class Session : Uchwyt
        {
            private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
            /// <summary>
            /// Returns the session so calls chain; serving the same T again replaces the earlier
            /// proxy.
            /// </summary>
            public Session Serve<T>(params object[] answers) { services[typeof(T)] = Nexo<T>(answers); return this; }
            /// <summary>
            /// The lookup is by exact type, so asking for any other interface, even a related one,
            /// gives null.
            /// </summary>
            public override T PodajObiektTypu<T>() => services.TryGetValue(typeof(T), out object service) ? (T)service : default(T);
            public override bool ZalogujOperatora(string login, string haslo) => throw new NotSupportedException();
            public override IAsortymenty Asortymenty() => throw new NotSupportedException();
            public override IKorektyDokumentowSprzedazy KorektyDokumentowSprzedazy() => throw new NotSupportedException();
            public override IMiejscaUzyciaKontaktu MiejscaUzyciaKontaktu() => throw new NotSupportedException();
            public override IWydruki Wydruki() => throw new NotSupportedException();
            public override IPolaWlasneAdv2Accessor UtworzPolaWlasneAdv2Accessor(object encja, bool zapisywalny) => throw new NotSupportedException();
            public override void Dispose() { }
        }

        [Fact]
        public void Receipt_from_an_order_is_issued_from_the_requested_warehouse()
        {
            var requested = new Magazyn { Id = 2 };
            // The created document starts in warehouse Id 1 and must end up in Id 2.
            var saved = new DokumentDS { Magazyn = new Magazyn { Id = 1 }, NumerWewnetrzny = new NumerWewnetrzny { PelnaSygnatura = "PA 1/2026" } };
            var order = new DokumentZK { Id = 7, StatusDokumentu = new StatusDokumentu { Nazwa = "do realizacji" }, NumerWewnetrzny = new NumerWewnetrzny { PelnaSygnatura = "ZK 1/2026" } };
            // Each proxy answers only the members named in its Serve or Nexo call; everything else
            // gets defaults, e.g. the Paragon configuration is a new Konfiguracja.
            Session session = new Session()
                .Serve<IKonfiguracje>("DaneDomyslne", Nexo<IKonfiguracjeDaneDomyslne>("Paragon", new Konfiguracja()))
                .Serve<IStatusyDokumentow>("DaneDomyslne", Nexo<IStatusyDokumentowDaneDomyslne>())
                .Serve<IWaluty>("DaneDomyslne", Nexo<IWalutyDaneDomyslne>())
                .Serve<IMagazyny>("Dane", Nexo<IMagazynyDane>("Wszystkie", new[] { saved.Magazyn, requested }.AsQueryable()))
                .Serve<IZamowieniaOdKlientow>("Dane", Nexo<IDane<DokumentZK>>("Wszystkie", new[] { order }.AsQueryable()))
                .Serve<IDokumentySprzedazy>("Utworz", Nexo<IDokumentSprzedazy>("Dane", saved, "Zapisz", true));
            IFaktura receipt = Fabryka.GetInvoice(2);
            receipt.Conn = session;

            // ErpId 7 matches the order's Id, and Magazyn 2 matches the requested warehouse's Id.
            Message result = receipt.AddReceipt(new Invoice { ErpId = 7, Magazyn = 2, ReceiptType = (int)ReceiptType.Normal });

            Assert.True(result.Result, result.Msg);
            // Assert.Same requires the very Magazyn instance from the warehouse list, not the Id 1
            // warehouse and not a copy.
            Assert.Same(requested, saved.Magazyn);
        }
    }
}
