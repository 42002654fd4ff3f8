/*
 * Fetches the MIP feed by posting the configured link to a proxy script and decoding the reply as
 * ISO-8859-2. The reply is saved only after it has parsed as XML. GetCheck makes the same request
 * and parse but writes no file.
 */
using System;
using System.Xml;

namespace ixraLio.objekty.online.MIP
{
	public class pobierz
	{
		public string ErrMsg
		{
			get { return this.errMsg; }
		}

		private string link = string.Empty;
		private string errMsg = String.Empty;

		public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkMIP", true, Conn);
		}

		public bool GetFile(string _fileOut)
		{
			bool result = false;
			string strona = String.Empty;

			try
			{
				XmlDocument xmlPobrane = new XmlDocument();

				webserwis strona_MIP = new webserwis();

				strona_MIP.Kodowanie = System.Text.Encoding.GetEncoding("ISO-8859-2");

				// The link is escaped so that characters such as & or = inside it do not split the
				// form body.
				string postParams = String.Format("p_Link={0}", Uri.EscapeDataString(link));

				strona = strona_MIP.POST("http://mip-proxy.example/mip.php", postParams);

				// Parsing before saving means a reply that is not well-formed XML goes to the
				// catch block, and no file is written.
				xmlPobrane.LoadXml(strona);

				xmlPobrane.Save(_fileOut);

				result = true;
			}
			catch (Exception e)
			{
				// The raw reply is included so the message shows what the proxy returned.
				this.errMsg = strona + System.Environment.NewLine + e.Message;
				result = false;
			}
			finally
			{
				strona = String.Empty;
			}

			return result;
		}

		public bool GetCheck()
		{
			bool result = false;
			string strona = String.Empty;

			try
			{
				XmlDocument xmlPobrane = new XmlDocument();

				webserwis strona_MIP = new webserwis();

				strona_MIP.Kodowanie = System.Text.Encoding.GetEncoding("ISO-8859-2");

				string postParams = String.Format("p_Link={0}", Uri.EscapeDataString(link));

				strona = strona_MIP.POST("http://mip-proxy.example/mip.php", postParams);

				xmlPobrane.LoadXml(strona);

				result = true;
			}
			catch (Exception e)
			{
				// Only the exception text is recorded here; unlike GetFile, the reply is not
				// included.
				this.errMsg = e.Message;
				result = false;
			}
			finally
			{
				strona = String.Empty;
			}

			return result;
		}
	}
}
