/*
 * Holds one row of the large Clip CSV as plain strings, one property per column, which CsvHelper
 * fills through DuzyCSV.ItemMap.
 */
namespace ixraLio.objekty.online.Clip.DuzyCSV
{
    /// <summary>
    /// Every value is a string, so an empty cell comes through as text rather than failing a type
    /// conversion.
    /// </summary>
    public class Item
    {
        public string category {get;set;}
        public string name {get;set;}
        public string brand {get;set;}
        public string gender {get;set;}
        public string sku {get;set;}
        public string ean {get;set;}
        public string modell {get;set;}
        /// <summary>
        /// Prices and quantity stay as the raw cell text, so any number parsing, and the culture it
        /// uses, is left to the code that reads them.
        /// </summary>
        public string uvp {get;set;}
        public string price {get;set;}
        public string special_price {get;set;}
        public string qty {get;set;}
        public string image {get;set;}
        public string uhrwerk {get;set;}
        /// <summary>
        /// ItemMap marks the six schmuck_ properties Ignore, so they remain null after reading.
        /// </summary>
        public string schmuck_typ {get;set;}
        public string schmuck_material {get;set;}
        public string schmuck_farbe {get;set;}
        public string schmuck_grosse {get;set;}
        public string schmuck_besatz {get;set;}
        public string schmuck_verschluss {get;set;}
        public string glas {get;set;}
        public string gehausematerial {get;set;}
        public string gehausebreite_in_mm {get;set;}
        public string armbandmaterial {get;set;}
        public string armbandfarbe {get;set;}
        public string zifferblattfarbe {get;set;}
        public string anzeige {get;set;}
        public string funktionen {get;set;}
        public string besatz {get;set;}
        public string wasserdicht {get;set;}
        public string verschluss {get;set;}
        public string lieferumfang {get;set;}
        /// <summary>
        /// ItemMap also ignores rahmenmaterial through brillenbreite, which leaves them null.
        /// </summary>
        public string rahmenmaterial {get;set;}
        public string rahmenfarbe {get;set;}
        public string glasfarbe {get;set;}
        public string schutz {get;set;}
        public string grosse_in_mm {get;set;}
        public string glasbreite {get;set;}
        public string stegbreite {get;set;}
        public string bugellange {get;set;}
        public string brillenbreite {get;set;}
        public string gehausebreiteschutz_in_mm { get; set; }
    }
}
