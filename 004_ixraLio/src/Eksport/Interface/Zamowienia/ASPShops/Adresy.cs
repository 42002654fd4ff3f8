/*
 * Property bag with no behaviour for an address record: dka_Dokument and dok_Type tie it to a
 * document, and the string fields hold street, postal code, city, name, NIP, country and phone.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.ASPShops
{
    public class Adresy
    {
        public int typ { get; set; }
        public int dok_Type { get; set; }
        public int dka_Id { get; set; }
        public int dka_Dokument { get; set; }
        public string dka_Ulica { get; set; }
        public string dka_Kod { get; set; }
        public string dka_Miasto { get; set; }
        public string dka_Nazwa { get; set; }
        public string dka_NIP { get; set; }
        public string dka_Kraj { get; set; }
        public string dka_Telefon { get; set; }
    }
}
