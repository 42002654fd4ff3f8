namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    using Newtonsoft.Json;

    /// <summary>
    /// Journal response. As the note above logs says, the log id goes back on the next call to
    /// fetch the events that follow it.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class GetJournalList : Status
    {
        /*ID logu, które należy podać przy powtórnym wywołaniu metody, aby pobrać kolejne zdarzenia (inkrementacja)*/
        public Log[] logs { get; set; }

        [System.Reflection.Obfuscation]
        public class Log
        {
            /// <summary>
            /// Long, so ids above the int range still deserialize.
            /// </summary>
            public long log_id { get; set; }
            /*1 – nowe zamówienie:
            • object_id - numer ID zamówienia
            2 – zamówienie usunięte:
            • object_id - numer ID zamówienia
            3 – status zamówienia zmieniony:
            • object_id - numer ID zamówienia
            • order_id - numer ID zamówienia
            4 – informacje o zamówieniu zmienione:
            • object_id - numer ID zamówienia
            5 – informacje logistyczne zamówienia zmienione:
            • object_id - numer ID zamówienia
            • package_id - numer ID paczki
            6 – paczka/etykieta usunięta:
            • object_id - numer ID zamówienia
            • package_id - numer ID paczki
            7 – zamówienie połączone:
            • object_id - numer ID zamówienia
            • order_id_merged - numer ID zamówienia
            • order_id - numer ID zamówienia głównego
            8 – zamówienie podzielone na garravan mniejsze:
            • object_id - numer ID zamówienia
            • order_id_cloned - numer ID zamówienia
            11 – informacje o produkcie zmienione w magazynie:
            • object_id - numer ID produktu
            21 – informacje o paczce dodane/zmienione:
            • object_id - numer ID zamówienia
            • package_id - numer ID paczki
            22 – informacje o komentarzu zmienione:
            • object_id - numer ID komentarza
            • order_id - numer ID zamówienia
            24 – magazyn zmieniony:
            • object_id - numer ID magazynu
            25 – produkt w magazynie dodany:
            • object_id - numer ID produktu
            26 – produkt w magazynie usunięty:
            • object_id - numer ID produktu
            • catalog_id - numer ID magazynu
            27 – produkt na aukcji zmieniony:
            • object_id - numer ID produktu
            28 – produkt na aukcji sprzedany:
            • object_id - numer ID produktu
            29 – produkt w magazynie zmieniony:
            • object_id - numer ID produktu
            • catalog_id - numer ID magazynu
            30 – stan magazynowy produktu zmieniony:
            • object_id - numer ID produktu
            • catalog_id - numer ID magazynu
            31 – status produktu w magazynie zmieniony:
            • object_id - numer ID produktu
            • catalog_id - numer ID magazynu
            32 – cena produktu w magazynie zmieniony:
             object_id - numer ID produktu
             catalog_id - numer ID magazynu 
            33 – cena produktu w magazynie za punkt zmieniona:
             object_id - numer ID produktu
             catalog_id - numer ID magazynu 
            10 - informacje kupującego 
             object_id - numer ID konta celu 
            
            //Nowe statusy
            soon - Jeśli w przyszłości będą dodawane nowe statusy – po ustaleniu ich numeru ID zostaną dodane do powyższej listy zdarzeń.*/

            public int log_type { get; set; }
            /// <summary>
            /// Filled only for some log types. Int has no null, so it reads as zero when the field
            /// is missing.
            /// </summary>
            public int order_id { get; set; }
            /// <summary>
            /// What this id refers to depends on log_type: an order, product, warehouse, comment or
            /// account id, as listed above.
            /// </summary>
            public int object_id { get; set; }
            /// <summary>
            /// Int field, so a value outside the int range makes deserialization throw.
            /// </summary>
            public int date { get; set; }
        }
    }
}
