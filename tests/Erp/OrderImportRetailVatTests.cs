using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using bralaVik.web;
using lormeVan.Set.Zamowienia;
using SqlServerStandIn;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// A shop order written into WAPRO MAG (ImportDokumentu.Make, as the orders window's export
    /// calls it in the ERP's transaction) for a buyer without NIP and a 23% line: the customer and
    /// the VAT code the shop's settings give, as sent to WAPRO's procedures. The stand-in answers
    /// the look-ups the test gives; it has no return value for the line's procedure, so Make stops
    /// after sending the line.
    /// </summary>
    public class OrderImportRetailVatTests
    {
        static DataTable Row(string column, object value)
        {
            var t = new DataTable();
            t.Columns.Add(column, value.GetType());
            t.Rows.Add(value);
            return t;
        }

        // The WAPRO side: the retail customer named DETAL is 77, the next contractor id 78, the new order 900.
        static TdsLoginServer Wapro()
        {
            return new TdsLoginServer
            {
                Results = text =>
                    text.Contains("FROM KONTRAHENT WHERE NAZWA") ? Row("ID_KONTRAHENTA", 77) :
                    text.Contains("FROM [dbo].[KONTRAHENT]") && text.Contains("DESC") ? Row("value", 78m) :
                    text.Contains("[ZAMOWIENIE]") && text.Contains("DESC") ? Row("value", 900) : null
            };
        }

        static DaneInput Settings(Action<DaneInput> set)
        {
            var d = new DaneInput { IdProgramu = 3, IdUstawienia = 1, MagazynGlowny = 1, DaneW2S = new DaneW2S { FirmaId = 1 }, SymbolWymuszonegoKontrahenta = "DETAL" };
            set(d);
            return d;
        }

        static void Make(TdsLoginServer sql, string nip, DaneInput d)
        {
            var zam = new dok { Id = 501, Numer = "501", Data = "2026-12-10", Waluta = "PLN", F_Nazwa = "Jan Kowalski", F_NIP = nip };
            zam.Linie.Add(new dok_line { ERP_ID = 5, Symbol = "KUB-1", Ilosc = 1, CenaNetto = 110m, CenaBrutto = 135.30m, VatS = "23", VatW = 0.23m });
            using (lormeVan.Set.Connection.iConnection connect = lormeVan.Set.Fabryka.GetConn(3))
            {
                connect.Dane = new lormeVan.Set.Connection.Wejcie { IdUstawienia = 1 };
                Assert.True(connect.Open(sql.ConnStr));
                connect.BeginTransaction();
                var wynik = new DaneOut();
                new ImportDokumentu().Make(zam, connect, d, ref wynik);
            }
        }

        // The value of a parameter in the last request sent with the given text (a remote call of
        // sp_executesql): decimal, int or (var)char text.
        static string Sent(TdsLoginServer sql, string request, string parameter)
        {
            byte[] b = Encoding.Unicode.GetBytes(sql.Requests.Last(r => r.Contains(request)));
            byte[] name = new[] { (byte)parameter.Length }.Concat(Encoding.Unicode.GetBytes(parameter)).ToArray();
            int i = Enumerable.Range(0, b.Length - name.Length).First(k => b.Skip(k).Take(name.Length).SequenceEqual(name)) + name.Length + 1;
            byte type = b[i];
            if (type == 0x6A || type == 0x6C)
                return (b[i + 5] == 1 ? "" : "-") + BitConverter.ToUInt32(b, i + 6);
            if (type == 0x26)
                return BitConverter.ToInt32(b, i + 3).ToString();
            return Encoding.ASCII.GetString(b, i + 10, BitConverter.ToUInt16(b, i + 8));
        }

        [Fact]
        public void APrivateBuyerGoesUnderTheRetailCustomerTheSettingsNameWithTheVatCodeOfTheVatMap()
        {
            using (var sql = Wapro())
            {
                Make(sql, "", Settings(d =>
                {
                    d.PustyNipDetal = true;
                    d.VatMaps = new List<VatMap> { new VatMap { VAT = "23", NewVAT = "0", IsCompany = true }, new VatMap { VAT = "23", NewVAT = "zw" } };
                }));

                Assert.Equal("DETAL", Sent(sql, "KONTRAHENT WHERE NAZWA", "@wartosc"));
                Assert.Equal("77", Sent(sql, "[RM_DodajZamowienie]", "@p1"));
                Assert.Equal("zw", Sent(sql, "[RM_DodajPozycjeZamowienia]", "@p3"));
            }
        }

        [Fact]
        public void WithNowyDetalAPrivateBuyerGetsANewCustomerAndTheLineItsRate()
        {
            using (var sql = Wapro())
            {
                Make(sql, "", Settings(d => { d.NowyDetal = true; d.PustyNipDetal = true; }));

                Assert.Equal("Jan Kowalski", Sent(sql, "INSERT INTO [dbo].[KONTRAHENT]", "@p4"));
                Assert.Equal("78", Sent(sql, "[RM_DodajZamowienie]", "@p1"));
                Assert.Equal("23", Sent(sql, "[RM_DodajPozycjeZamowienia]", "@p3"));
            }
        }

        [Fact]
        public void ACustomerForcedOnlyWithoutNipLeavesABuyerWithNipToItsNip()
        {
            using (var sql = Wapro())
            {
                Make(sql, "5250001009", Settings(d => { d.CzyWymusicSymbolKontrahenta = true; d.CzyWymusicSymbolBezNip = true; }));

                Assert.Equal("5250001009", Sent(sql, "FROM KONTRAHENT WHERE NIP", "@wartosc"));
                Assert.DoesNotContain(sql.Requests, r => r.Contains("FROM KONTRAHENT WHERE NAZWA"));
                Assert.DoesNotContain(sql.Requests, r => r.Contains("RM_DodajZamowienie"));
            }
        }
    }
}
