using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ixraLio.objekty.baza;
using Xunit;

namespace wapro2sklep.tests.Objekty004
{
    /// <summary>
    /// The processing class's readers' tools: a distributor's CSV price list read through the
    /// reader that rests on CSV2DataSet, and the rules of the CSV reading and category keys.
    /// </summary>
    public class ProcessingTests : IDisposable
    {
        private readonly string file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void CsvPriceList_YieldsProductsWithPricesAndStock()
        {
            // Handlopex sends ISO-8859-2 with ';' and quotes; its reader turns "12.50" into the
            // local decimal, as on the Polish systems it runs on.
            File.WriteAllText(file,
                "kod producenta;symbol handlopex;producent;nazwa;szerokosc;profil;srednica;indeks pr.;indeks nosn.;ilosc;cena det.;cena hurt netto;ean;opor toczenia;przyczepnosc;halas;dot\r\n" +
                "KP-1;H-100;Dębica;\"Opona zimowa; 205/55\";205;55;16;H;91;4;399.99;289.50;5901234123457;C;B;71;2023\r\n" +
                "KP-2;H-200;Sava;Opona letnia;195;65;15;T;91;0;250.00;180.00;;E;C;70;2022\r\n",
                Encoding.GetEncoding("iso-8859-2"));

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                Type type = typeof(przetwarzanie).Assembly.GetType("ixraLio.objekty.online.Handlopex.HandlopexConnector", true);
                object connector = Activator.CreateInstance(type, true);
                var products = ((IEnumerable)type.GetMethod("PrzetworzProduktyDuzy").Invoke(connector, new object[] { file })).Cast<object>().ToList();

                Assert.Equal(2, products.Count);
                Assert.Equal("Opona zimowa; 205/55", Get(products[0], "Nazwa"));
                Assert.Equal("Dębica", Get(products[0], "Producent"));
                Assert.Equal(4, Get(products[0], "Ilosc"));
                Assert.Equal(289.50m, Get(products[0], "CenaHurtNetto"));
                Assert.Equal(399.99m, Get(products[0], "CenaDet"));
                Assert.Equal(0, Get(products[1], "Ilosc"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Csv_HeaderNamesColumns_LinesAreSkipped_AndMissingFieldsStayEmpty()
        {
            File.WriteAllText(file, "Cennik z dnia 2024-03-01\r\nkod,nazwa,kod,cena\r\nA1,\"Kubek, biały\",X,12.50\r\nA2,Talerz\r\n", Encoding.UTF8);

            przetwarzanie.CSV2DataSet(out DataTable table, true, ',', file, Encoding.UTF8, '"', 1);

            Assert.Equal(new[] { "kod", "nazwa", "kod2", "cena" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("Kubek, biały", table.Rows[0]["nazwa"]);
            Assert.Equal("12.50", table.Rows[0]["cena"]);
            Assert.Equal(string.Empty, table.Rows[1]["cena"].ToString());

            using (var reader = new StringReader("1;2\r\n3;4\r\n"))
            {
                przetwarzanie.CSV2DataSet(out DataTable noHeader, false, ';', reader, Encoding.UTF8, '"');
                Assert.Equal("Column2", noHeader.Columns[1].ColumnName);
                Assert.Equal(2, noHeader.Rows.Count);
                Assert.Equal("1", noHeader.Rows[0][0]);
            }
        }

        [Fact]
        public void CategoryPathKey_IgnoresSpacesAndEmptyLevels()
        {
            Assert.Equal(@"Opony\Zimowe\R16", przetwarzanie.HashKategoriaSplitterStatic(@" Opony \ Zimowe\\R16 ", '\\'));
            Assert.Equal(string.Empty, przetwarzanie.HashKategoriaSplitterStatic(null, '\\'));
        }

        private static object Get(object item, string name)
        {
            var property = item.GetType().GetProperty(name);
            return property != null ? property.GetValue(item) : item.GetType().GetField(name).GetValue(item);
        }
    }
}
