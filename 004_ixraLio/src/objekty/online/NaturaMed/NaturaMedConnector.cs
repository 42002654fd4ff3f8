/*
 * Reads a saved product feed file from disk with XmlSerializer and returns its product entries as
 * a list, or an empty list rather than null when the feed holds none.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.NaturaMed
{
    class NaturaMedConnector
    {
	    public List<DuzyXML.productsProduct> PrzetworzProduktyDuzyXML(string _file)
		{
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(NaturaMed.DuzyXML.products));

            // FileMode.Open needs an existing file; a missing file or a deserialization error
            // propagates to the caller.
            using (System.IO.FileStream reader = new System.IO.FileStream(_file, System.IO.FileMode.Open))
            {
                NaturaMed.DuzyXML.products result = (NaturaMed.DuzyXML.products)ser.Deserialize(reader);

				return result.product == null ? new List<DuzyXML.productsProduct>() : result.product.ToList();
			}
        }
    }
}
