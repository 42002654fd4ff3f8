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
            // The chained assignment leaves all six properties as empty strings, never null, so
            // formatting a request gives empty values instead of failing.
            Symbol = Przedzial = Cena = SK = DlaKQS = PrzedzialDo = string.Empty;
        }
    }

}
