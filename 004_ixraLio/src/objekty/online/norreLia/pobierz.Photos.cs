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
		/// <summary>
		/// Writes the shop's photo list to _fileOut, one element per photo, or an error document
		/// when the credentials check fails. Returns false only when an exception escapes, with
		/// errMsg set.
		/// </summary>
		public bool GetZdjecia(string _fileOut)
		{
			bool b = true;
			XmlDocument oXml;
			string str9 = string.Empty;
			webserwis oWeb;
			Dictionary<string, string> dictionary;
			try
			{
				oXml = new XmlDocument();
				oWeb = new webserwis();
				// The stored pwd must equal the hash of login + key; otherwise no API call is
				// made.
				if (pwd == plik.HashString(login + key))
				{
					string str = "<?xml version=\"1.0\" standalone=\"yes\"?><zdjecia>";
					bool flag = true;
					int num = 0;
					dictionary = new Dictionary<string, string>();
					string str2 = string.Empty;
					while (flag)
					{
						str9 = string.Format("key={0}&viewType=json&module=gallery&method=select&options[offset]={1}&options[limit]=100", key, num);
						string oDanePob = "";
						oDanePob = oWeb.POST("https://api2.redcart.pl", str9);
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
							// A page shorter than 100 records is taken as the last one, so a total
							// that is an exact multiple of 100 costs one extra, empty request.
							if (itemCount < 100)
							{
								flag = false;
							}
							for (int i = 0; itemCount > i; i++)
							{
								string str3 = string.Empty;
								string text = deserializedObj.gallery[i]["products_id"].ToString();
								bool isNew = false;
								// The first photo seen for a product is marked default ("1");
								// later photos of the same product get "0".
								if (!dictionary.TryGetValue(text, out str3))
								{
									isNew = true;
									dictionary.Add(text, deserializedObj.gallery[i]["products_id"].ToString());
								}
								str2 += string.Format("<zdjecie produkt=\"{0}\" url=\"http://photos05.redcart.pl/templates/images/thumb/409/0/0/pl/0/templates/images/products/409/{1}\" domyslne=\"{2}\" />", text, deserializedObj.gallery[i]["image"].ToString(), isNew ? "1" : "0");
							}
						}
						catch (Exception ex)
						{
							errMsg = ex.Message;
							flag = false;
						}
						num += 100;
					}
					str += str2;
					str += "</zdjecia>";
					oXml.LoadXml(str);
					oXml.Save(_fileOut);
				}
				else
				{
					oXml.LoadXml("<?xml version=\"1.0\" standalone=\"yes\"?><error>Błędne dane do logowania, login i hasło są nieprawidłowe.</error>");
					oXml.Save(_fileOut);
				}
			}
			catch (Exception arg)
			{
				errMsg = arg.Message;
				b = false;
			}
			finally
			{
				oXml = null;
				oWeb = null;
				str9 = string.Empty;
				dictionary = null;
			}
			return b;
		}

        
    }
}
