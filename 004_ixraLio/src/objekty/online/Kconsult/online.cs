/*
 * Reads the login, password and company from settings at construction and uses them to build an
 * authenticated web service client on every call. GetProducts fetches the article list and writes
 * it to a file. Both methods report failure through ErrMsg and a false return.
 */
using System;
using System.Xml.Linq;
using ixraLio.pl.kconsult.xml;

namespace ixraLio.objekty.online.Kconsult
{


	class online
	{
		string company = string.Empty;
		string login = string.Empty;
		string pwd = string.Empty;

		string errMsg = string.Empty;
		public string ErrMsg
		{
			get { return errMsg; }
			set { errMsg = value; }
		}

		public online(string _soft, string app, string Conn, string idUstawienia)
		{

			company = rejestry.GetRejestry(idUstawienia, _soft, "CompKconsult", true, Conn);
			login = rejestry.GetRejestry(idUstawienia, _soft, "LoginKconsult", true, Conn);
			pwd = rejestry.GetRejestry(idUstawienia, _soft, "PwdKconsult", true, Conn);

		}

		/// <summary>
		/// Builds the same authenticated client as GetProducts but makes no service call. It
		/// returns false only when building the client throws.
		/// </summary>
		public bool GetCheck()
		{
			var result = true;

			try
			{

				var service = new Service();
				var authHeader = new AuthHeader()
				{
					Username = login,
					Password = pwd,
					Company = company
				};

				service.AuthHeaderValue = authHeader;
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				result = false;
			}

			return result;
		}

		public bool GetProducts(string _file)
		{
			var result = true;

			try
			{
				var service = new Service();
				var authHeader = new AuthHeader()
				{
					Username = login,
					Password = pwd,
					Company = company
				};

				service.AuthHeaderValue = authHeader;

				// XDocument.Parse rejects a reply that is not well-formed XML, so a bad reply ends
				// in the catch and no file is written.
				var catalog = XDocument.Parse(service.GetArticleListByCustomerCode());
				catalog.Save(_file);

			}
			catch (Exception e)
			{
				errMsg = e.Message;
				result = false;
			}

			return result;
		}
	}
}
