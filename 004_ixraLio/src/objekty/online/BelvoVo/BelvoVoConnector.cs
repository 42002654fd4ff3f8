/*
 * Loads a product export already saved to disk in one of two forms. A CSV is read through a
 * DataTable and mapped by column position into BelvoVoProduktyCSVDefinicja rows, and the
 * pasazEnvelope XML feed is returned as its list of offers.
 */
namespace ixraLio.objekty.online.BelvoVo
{
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;
    using ixraLio.objekty;

    class BelvoVoConnector
    {
        public List<BelvoVoProduktyCSVDefinicja> PrzetworzProduktyDuzy(string _file)
        {
            List<BelvoVoProduktyCSVDefinicja> result = new List<BelvoVoProduktyCSVDefinicja>();
            try
            {
                DataTable dtProducts = new DataTable();
                baza.przetwarzanie.CSV2DataSet(out dtProducts, true, ',', _file, Encoding.GetEncoding("iso-8859-2"), '"', 0);
                // Columns map by index: 0 Nazwa, 1 Symbol, 2 Opis, 3 Dostepnosc, 4 CenaBrutto, 5
                // CenaNetto. decimal.Parse uses the current culture, so "12.30" parses only where
                // a dot is the decimal separator, and any bad price is rethrown with no partial
                // list.
                foreach (DataRow dr in dtProducts.Rows)
                    result.Add(new BelvoVoProduktyCSVDefinicja
                    {
                        Nazwa = dr[0].ToString().Trim(),
                        Symbol = dr[1].ToString().Trim(),
                        Opis = dr[2].ToString().Trim(),
                        Dostepnosc = dr[3].ToString().Trim(),
                        CenaBrutto = decimal.Parse(dr[4].ToString().Trim()),
                        CenaNetto = decimal.Parse(dr[5].ToString().Trim()),
                        VAT = 23
                    });
            }
            catch { throw; }
            return result;
        }

        public List<DuzyXML.pasazEnvelopePasazBodyLoadOffersOffer> PrzetworzProduktyDuzyXML(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DuzyXML.pasazEnvelope));
            using (FileStream fileStream = new FileStream(_file, FileMode.Open))
            {
                DuzyXML.pasazEnvelope result = (DuzyXML.pasazEnvelope)serializer.Deserialize(fileStream);
                // A feed without pasazBody, loadOffers or offers throws here instead of giving an
                // empty list.
                return result.pasazBody.loadOffers.offers.ToList();
            }
        }
    }
}
