/*
 * Maps the Maxim stock JSON: PrzetworzStanyJSON reads a top-level array of Class1 entries with
 * integer IdTw and Stan plus Dostawy kept as text.
 */
namespace ixraLio.objekty.online.Maxim.StocksJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public int IdTw { get; set; }
        public int Stan { get; set; }
        public Dostawy[] Dostawy { get; set; }
    }

    public class Dostawy
    {
        public string Ilosc { get; set; }
        public string Data { get; set; }
        public string Potwierdzone { get; set; }
    }



}
