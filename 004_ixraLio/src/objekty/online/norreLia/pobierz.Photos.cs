/*
 * Downloads the gallery photo list page by page from a remote JSON API and writes it to _fileOut
 * as an XML document of zdjecie elements. Each page's records are appended to one growing string.
 * The first photo met for each product is marked as its default. If the credential check fails, an
 * error XML is written instead.
 */
using ixraLio.ERP.web;
using ixraLio.objekty;
using ixraLio.objekty.AB;
using ixraLio.objekty.online.norreLia;
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Xml;

namespace ixraLio.objekty.online.norreLia
{
	public partial class pobierz
    {
		public bool GetZdjecia(string _fileOut)
		{
			bool result = true;
			XmlDocument oXml;
			string postData = string.Empty;
			webserwis oWeb;
			Dictionary<string, string> seenProducts;
			try
			{
				oXml = new XmlDocument();
				oWeb = new webserwis();
				// pwd must equal the hash of login concatenated with key; on mismatch the error
				// document is saved and the method still returns true.
				if (pwd == plik.HashString(login + key))
				{
					string xml = "<?xml version=\"1.0\" standalone=\"yes\"?><zdjecia>";
					bool hasNextPage = true;
					int offset = 0;
					// Keys are product ids already met on any page, so only a product's first
					// photo gets domyslne="1".
					seenProducts = new Dictionary<string, string>();
					string photosXml = string.Empty;
					while (hasNextPage)
					{
						// Each request asks for up to 100 records starting at offset.
						postData = string.Format("key={0}&viewType=json&module=gallery&method=select&options[offset]={1}&options[limit]=100", key, offset);
						string oDanePob = "";
						oDanePob = oWeb.POST("https://api2.redcart.pl", postData);
						licznikOperacji.Dodaj();
						JavaScriptSerializer serializer = new JavaScriptSerializer();
						serializer.RegisterConverters(new JavaScriptConverter[]
						{
							new DynamicJsonConverter()
						});
						dynamic deserializedObj = serializer.Deserialize(oDanePob, typeof(object));
						try
						{
							int itemCount = 0;
							int.TryParse(deserializedObj.count.ToString(), out itemCount);
							// A short page is the last one: a count of 37 at offset 200 ends the
							// loop, while a full page of 100 moves on to offset 300.
							if (itemCount < 100)
							{
								hasNextPage = false;
							}
							for (int i = 0; itemCount > i; i++)
							{
								string knownId = string.Empty;
								string productId = deserializedObj.gallery[i]["products_id"].ToString();
								bool isNew = false;
								if (!seenProducts.TryGetValue(productId, out knownId))
								{
									isNew = true;
									seenProducts.Add(productId, deserializedObj.gallery[i]["products_id"].ToString());
								}
								photosXml += string.Format("<zdjecie produkt=\"{0}\" url=\"http://photos05.redcart.pl/templates/images/thumb/409/0/0/pl/0/templates/images/products/409/{1}\" domyslne=\"{2}\" />", productId, deserializedObj.gallery[i]["image"].ToString(), isNew ? "1" : "0");
							}
						}
						catch (Exception ex)
						{
							// A parse error stops paging, but the photos gathered so far are still
							// saved below.
							errMsg = ex.Message;
							hasNextPage = false;
						}
						offset += 100;
					}
					xml += photosXml;
					xml += "</zdjecia>";
					// Parsing the assembled string before saving means malformed content throws to
					// the outer catch, which makes the method return false.
					oXml.LoadXml(xml);
					oXml.Save(_fileOut);
				}
				else
				{
					oXml.LoadXml("<?xml version=\"1.0\" standalone=\"yes\"?><error>Błędne dane do logowania, login i hasło są nieprawidłowe.</error>");
					oXml.Save(_fileOut);
				}
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				result = false;
			}
			finally
			{
				oXml = null;
				oWeb = null;
				postData = string.Empty;
				seenProducts = null;
			}
			return result;
		}

        
    }
}
