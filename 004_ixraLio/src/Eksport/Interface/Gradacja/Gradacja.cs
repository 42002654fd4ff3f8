using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Gradacja
{
    /// <summary>
    /// One price tier of a product, held as strings that are passed into the request text
    /// unchanged.
    /// </summary>
    public class Gradacja
    {
        public string Symbol { get; set; }
        public string Przedzial { get; set; }
        public string Cena { get; set; }
        public string SK { get; set; }
        public string DlaKQS { get; set; }
        public string PrzedzialDo { get; set; }

        public Gradacja()
        {
            string str1;
            string str2;
            string str3;
            string str4;
            // The chained assignments leave all six properties as empty strings, never null, so
            // formatting a request gives empty values instead of failing.
            DlaKQS = str4 = PrzedzialDo = string.Empty;
            SK = str3 = str4;
            Cena = str2 = str3;
            Przedzial = str1 = str2;
            Symbol = str1;
        }
    }

}
