/*
 * Classifies a connector name against fixed name lists and converts between strings, UTF-8 bytes
 * and XmlSerializer objects. Pomocnicze's two checks are exact, case-sensitive matches.
 * Serializacja turns strings to bytes and back, deserializes an XmlDocument into a zamowienia
 * object, and writes any XmlSerializer-compatible object out as a UTF-8 string. Zam never lets a
 * parse error escape; it reports the error through ErrMsg, together with a window of the lines
 * around it.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using bralaVik;




namespace ixraLio.Eksport.Interface
{
    public class Pomocnicze
    {
        /// <summary>
        /// Returns false for every listed name and true for any other value. That includes null and
        /// any name that differs only in case or spacing, so adding a name to the list flips its
        /// result to false.
        /// </summary>
        public static Boolean CzyInstlacjaWebserwisu(String webserwis)
        {
            switch (webserwis)
            {
                case "ebay":
                case "RRUP":
                case "SellRocket":
                case "Click Shop":
                case "RedCart.pl":
                case "BaseLinker":
                case "GOshop 2.0":
                case "AtomStore REST":
                case "PrestaShop-API":
                case "Magento-API-V2":
                case "IdoSell (API)":
                case "Gosbi":
				case "Apilo":
				case "ebexo":
                case "ShopWare 6.5":
                case "CSCart 4.6.x":
                case "Shopify":
                case "Shoper5":
                case "Selly API":
                case "Sellasist":
                case "Sklepicom":
                case "ATOMSTORE":
                case "Sote WebAPI":
                case "WooCommerce":
                case "Shoper REST":
                case "TelneRa":
                case "Sky-Shop.pl":
                case "OroCommerce":
                case "Shoper5 - Hosting":
                case "IAI-Shop":
                case "selly.pl":
                case "iStore":
                case "Shoplo":
                case "GOshop":
                case "sStore":
                case "ERPBOX":
                case "BaseLinker (Magazyn)":
                    return false;
                default:
                    return true;
            }
        }

		/// <summary>
		/// Only the six names in the second group return true. The first group returns false just
		/// as default does, so a name's answer changes only when it is moved into the true group.
		/// Null also yields false.
		/// </summary>
		public static bool IsInvoiceOrRecieptWebserwis(String webserwis)
		{
			switch (webserwis)
			{
				case "AtomStore REST":
				case "PrestaShop 1.4":
                case "VirtueMart 2.0":
                case "Sellasist":
                case "Apilo":
                case "ebexo":
                case "ERPBOX":
                case "SOTE 5":
                case "cStore":
                case "shopGold":
                case "CS-CART":
                case "KQS":
                case "Magento 1.6.x":
                case "OroCommerce":
                case "VirtueMart":
					return false;
                case "PrestaShop 1.6":
                case "PrestaShop 8.x":
                case "PrestaShop 9.x":
                case "Selly API":
                case "selly.pl":
                case "CSCart 4.6.x":
					return true;
                default:
					return false;
			}
		}
	}

    class Serializacja
    {
        /// <summary>
        /// The encoder writes no byte order mark, and a null string makes GetBytes throw.
        /// </summary>
        public static byte[] StringToUTF8ByteArray(String pXmlString)
        {
            // converts a string to a UTF-8 byte array.
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }

        /// <summary>
        /// This UTF8Encoding has default settings, so invalid byte sequences decode to the
        /// replacement character instead of throwing.
        /// </summary>
        public static String UTF8ByteArrayToString(Byte[] characters)
        {
            // converts a UTF-8 byte array to a string.
            UTF8Encoding encoding = new UTF8Encoding();
            String constructedString = encoding.GetString(characters);
            return constructedString;
        }

        /// <summary>
        /// On success this returns the deserialized zamowienia. On any exception it returns a new
        /// zamowienia whose ErrMsg holds the message, any inner message and the nearby lines, so
        /// callers must check ErrMsg instead of catching.
        /// </summary>
        public static bralaVik.web.zamowienia Zam(XmlDocument xDoc)
        {
            bralaVik.web.zamowienia n = null;
            XmlSerializer xmlserializer = null;
            StringReader sr = null;
            // Starts as a one-slot array so the catch block can still index it if the failure
            // comes before the split below.
            string[] LiniaOgolem = new string[1];
            try
            {
                xmlserializer = new XmlSerializer(typeof(bralaVik.web.zamowienia));

                // Putting each tag on its own line lets a parser error's line number point at one
                // element, instead of the single line InnerXml produces.
                string zawartoscMsg = xDoc.InnerXml.Replace("><",
                    ">" + System.Environment.NewLine + "<");

                // Removing carriage returns before splitting on \n gives the same line breaks the
                // StringReader sees, whether NewLine is \r\n or \n.
                var rs = zawartoscMsg.Replace("\r", "");
                LiniaOgolem = rs.Split('\n');

                using (sr = new StringReader(zawartoscMsg))
                {
                    n = (bralaVik.web.zamowienia)xmlserializer.Deserialize(sr);
                }
            }
            catch (Exception ex)
            {
                string info = string.Empty;

                // Only a message with this prefix carries a "(line, column)" position; any other
                // message gets no line window.
                if (ex.Message.Contains("Dokument XML zawiera błąd ("))
                {
                    int line = 0;
                    // Example: "...błąd (12, 5)." splits into three pieces, with cos[1] = "12, 5",
                    // so rch[0] is "12".
                    var cos = ex.Message.Split(new string[] { "(", ")" }, StringSplitOptions.RemoveEmptyEntries);

                    if (cos.Length > 1)
                    {
                        var rch = cos[1].Split(',');
                        if (rch.Length > 1)
                        {
                            int.TryParse(rch[0].ToString(), out line);

                            line = line - 2;
                            for (int i = line; i < line + 4; i++)
                            {
                                if (i >= 0 && i < LiniaOgolem.Length)
                                {
                                    info += String.Format("Linia {0}: {1}{2}", i, LiniaOgolem[i], System.Environment.NewLine);
                                }
                            }
                        }
                    }
                }

                string wiadomosc = "Błąd przy serializacji zamówień. Prawdopodobnie jakiś nod XMLa nie spałenia założeń serializacji. Opis: " + ex.Message;

                if (ex.InnerException != null)
                {
                    wiadomosc = wiadomosc + ". Dodatkowe informacje : " + ex.InnerException.Message;
                }

                if (!string.IsNullOrEmpty(info))
                {
                    wiadomosc = wiadomosc + System.Environment.NewLine + "Linie: " + System.Environment.NewLine + info;
                }

                // The result is still non-null, but it carries only ErrMsg and no order data.
                n = new bralaVik.web.zamowienia()
                {
                    ErrMsg = wiadomosc
                };
            }
            finally
            {
                xmlserializer = null;
                sr = null;
            }

            return n;

        }

        /// <summary>
        /// UTF8Encoding(false) writes no byte order mark, so the decoded string doesn't start with
        /// one. The stream is read inside the using block, before the writer and the stream are
        /// disposed.
        /// </summary>
        public static string XmlSerializableObjectToString<T>(T xmlSerializableObject)
        {
            String contentString = null;
            using (MemoryStream memoryStream = new MemoryStream())
            using (XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, new UTF8Encoding(false)))
            {
                // serializes the XmlSerializable object to the XmlTextWriter.
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(xmlTextWriter, xmlSerializableObject);
                contentString = Serializacja.UTF8ByteArrayToString(memoryStream.ToArray());
            }

            return contentString;
        }
    }
}
