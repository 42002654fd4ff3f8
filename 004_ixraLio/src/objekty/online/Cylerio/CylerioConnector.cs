/*
 * Fetches the supplier's product file to a local path and, in a separate call, parses that file
 * into item objects. The parse therefore expects a file that an earlier download wrote. The
 * download reports failure as false, while parsing throws.
 */
namespace ixraLio.objekty.online.Cylerio;

using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Xml.Serialization;
using ixraLio.objekty.online.Cylerio.DuzyXML;


internal class CylerioConnector
{


    public bool PobierzDuzyXML(string _file, BackgroundWorker bw = null)
    {
        return Download("http://b2b.supplier.example/inc/xml/productsext.xml", _file);
    }


    public List<SHOPSHOPITEM> PrzetworzDuzyXML(string _file)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(SHOP));
        // FileMode.Open requires the file to exist; a missing path throws FileNotFoundException
        // before any XML is read.
        using(FileStream reader = new FileStream(_file, FileMode.Open))
        {
            return ((SHOP)serializer.Deserialize(reader)).SHOPITEM.ToList();
        }
    }

    private bool Download(string url, string _file)
    {
        Chilkat.Http http = new Chilkat.Http();
        // When unlocking fails, the method returns false without sending any request.
        bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
        if(success)
        {
            http.UrlDecode("iso-8859-2");
            http.FollowRedirects = true;
            http.BasicAuth = true;
            http.UserAgent = webserwisy.UserAgent;

            success = http.Download(url, _file);
        }

        return success;
    }
}
