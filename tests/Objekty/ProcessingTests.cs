/*
 * Writes a Handlopex-style CSV price list in ISO-8859-2 to a temporary file and reads it through
 * HandlopexConnector.PrzetworzProduktyDuzy, which is found by name and called through reflection.
 * Each test switches the thread culture to pl-PL while the reader runs and restores it afterwards.
 * Results are read back by member name, because the product type is only known at run time.
 */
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

namespace wapro2sklep.tests.Objekty
{
    /// <summary>
    /// A distributor's CSV price list read through the reader that rests on przetwarzanie.CSV2DataSet.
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

            // The previous culture is saved so the finally block can put it back, even when an
            // assertion fails, leaving later tests on the same thread unaffected.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                Type type = typeof(przetwarzanie).Assembly.GetType("ixraLio.objekty.online.Handlopex.HandlopexConnector", true);
                // The true argument lets Activator use a non-public parameterless constructor.
                object connector = Activator.CreateInstance(type, true);
                // The method's result is only known as an IEnumerable, so it is cast to object and
                // listed so it can be counted and indexed.
                var products = ((IEnumerable)type.GetMethod("PrzetworzProduktyDuzy").Invoke(connector, new object[] { file })).Cast<object>().ToList();

                Assert.Equal(2, products.Count);
                // The quoted name contains a ';' and must stay one field, so the columns after it
                // are not shifted.
                Assert.Equal("Opona zimowa; 205/55", Get(products[0], "Nazwa"));
                Assert.Equal("Dębica", Get(products[0], "Producent"));
                Assert.Equal(4, Get(products[0], "Ilosc"));
                // The CSV text "289.50" must come out as the decimal 289.50 while pl-PL is in
                // effect, whose decimal separator is a comma.
                Assert.Equal(289.50m, Get(products[0], "CenaHurtNetto"));
                Assert.Equal(399.99m, Get(products[0], "CenaDet"));
                // A row with zero stock is still returned, not skipped.
                Assert.Equal(0, Get(products[1], "Ilosc"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CsvPriceListWithABadRow_IsReportedInsteadOfCutShort()
        {
            // The second of three rows has no number in "ilosc"; the reader must not hand on the
            // first row alone as if it were the whole list.
            File.WriteAllText(file,
                "kod producenta;symbol handlopex;producent;nazwa;szerokosc;profil;srednica;indeks pr.;indeks nosn.;ilosc;cena det.;cena hurt netto;ean;opor toczenia;przyczepnosc;halas;dot\r\n" +
                "KP-1;H-100;Dębica;Opona zimowa;205;55;16;H;91;4;399.99;289.50;5901234123457;C;B;71;2023\r\n" +
                "KP-2;H-200;Sava;Opona letnia;195;65;15;T;91;brak;250.00;180.00;;E;C;70;2022\r\n" +
                "KP-3;H-300;Sava;Opona całoroczna;195;65;15;T;91;2;260.00;190.00;;E;C;70;2022\r\n",
                Encoding.GetEncoding("iso-8859-2"));

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                Type type = typeof(przetwarzanie).Assembly.GetType("ixraLio.objekty.online.Handlopex.HandlopexConnector", true);
                object connector = Activator.CreateInstance(type, true);
                // Reflection wraps whatever the method throws in TargetInvocationException, so the
                // FormatException caused by "brak" is checked as the inner exception.
                var error = Assert.Throws<System.Reflection.TargetInvocationException>(() => type.GetMethod("PrzetworzProduktyDuzy").Invoke(connector, new object[] { file }));
                Assert.IsType<FormatException>(error.InnerException);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Reads a member by name as a property if one exists, otherwise as a field, so the test
        /// does not depend on which of the two the product type uses.
        /// </summary>
        private static object Get(object item, string name)
        {
            var property = item.GetType().GetProperty(name);
            return property != null ? property.GetValue(item) : item.GetType().GetField(name).GetValue(item);
        }
    }
}
