/*
 * Adapts the iProdukty operations to an ERP database reached through the connection and
 * transaction that the caller stores in Conn and Trans. VAT lookups, EAN searches and service
 * checks pass both to erp_api helpers or to SQL commands. The shop-visibility flag is written
 * through a WaproDataContext opened on the connection alone. Failures surface as false or sentinel
 * values, and some methods put the exception text in ErrMsg.
 */
namespace App.ProductSync;

using lormeVan.Set.Produkty;
using System;
using System.Linq;
using System.Data.SqlClient;
using erp_api;

internal class ProductGateway : iProdukty
{
	private string errMsg;

	private object conn;

	private object trans;

	private Ustawienia konfiguracja;

	public string ErrMsg
	{
		get
		{
			return errMsg;
		}
		set
		{
			errMsg = value;
		}
	}

	public string UrlAPI { get; set; } = string.Empty;

	public Ustawienia Konfiguracja
	{
		get
		{
			return konfiguracja;
		}
		set
		{
			konfiguracja = value;
		}
	}

	/// <summary>
	/// Held as object and cast to SqlConnection at each use, so assigning any other type makes the
	/// methods throw InvalidCastException; Trans is cast to SqlTransaction the same way.
	/// </summary>
	public object Conn
	{
		get
		{
			return conn;
		}
		set
		{
			conn = value;
		}
	}

	public object Trans
	{
		get
		{
			return trans;
		}
		set
		{
			trans = value;
		}
	}

	/// <summary>
	/// A zero rate is looked up by its symbol and any other rate by its value, so 23 goes to the
	/// rate overload; the code found is returned in its string form.
	/// </summary>
	public string GetTax(string vatSymbol, decimal vatRate)
	{
		if (vatRate == decimal.Zero)
		{
			return global::erp_api.wapro.sys.znajdzKodVAT(vatSymbol, (SqlConnection)Conn, (SqlTransaction)Trans).ToString();
		}
		return global::erp_api.wapro.sys.znajdzKodVAT(vatRate, (SqlConnection)Conn, (SqlTransaction)Trans).ToString();
	}

	/// <summary>
	/// For a buyer in another country (by its name in the ERP) the ERP's EU rate of that
	/// country for vatRate, as a percentage ("19"); for Poland, an unknown country or a rate of
	/// 0 the VAT code as GetTax(vatSymbol, vatRate) finds it.
	/// </summary>
	public string GetTax(string vatSymbol, decimal vatRate, string country)
	{
		string kraj = string.IsNullOrWhiteSpace(country) ? string.Empty : global::erp_api.wapro.sys.SymbolKraju(country, (SqlConnection)Conn, (SqlTransaction)Trans);
		// A blank country leaves kraj empty; the symbol is trimmed and upper-cased, so " pl " also
		// counts as Poland.
		if (vatRate == decimal.Zero || string.IsNullOrEmpty(kraj) || kraj.Trim().ToUpper() == "PL")
		{
			return GetTax(vatSymbol, vatRate);
		}
		// "0.##" with the invariant culture drops trailing zeros and uses a dot, so 7.50 becomes
		// "7.5".
		return global::erp_api.wapro.sys.znajdzVAT(kraj.Trim(), vatRate, (SqlConnection)Conn, (SqlTransaction)Trans).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
	}

	public bool SetSklepInternet(int articleId, bool active)
	{
		using (WaproDataContext waproDataContext = new WaproDataContext((SqlConnection)Conn))
		{
			try
			{
				// If no ARTYKUL8 row matches, artykul8 is null and the assignment throws, which
				// sends control to the ARTYKUL fallback; a failed SubmitChanges does the same.
				ARTYKUL8 artykul8 = Queryable.FirstOrDefault(Queryable.Where(waproDataContext.ARTYKUL8s, (ARTYKUL8 artykul) => artykul.ID_ARTYKULU == articleId));
				artykul8.AKTYWNY_DLA_SYS_ZEW = (byte)(active ? 1 : 0);
				waproDataContext.SubmitChanges();
				return true;
			}
			catch (Exception)
			{
				try
				{
					ARTYKUL artykulOld = Queryable.FirstOrDefault(Queryable.Where(waproDataContext.ARTYKULs, (ARTYKUL artykul) => artykul.ID_ARTYKULU == articleId));
					artykulOld.AKTYWNY_DLA_SYS_ZEW = (byte)(active ? 1 : 0);
					waproDataContext.SubmitChanges();
					return true;
				}
				catch (Exception ex)
				{
					// Only a failure of the fallback is reported; the first exception's message is
					// discarded.
					ErrMsg = ex.Message;
				}
			}
		}
		return false;
	}

	public SearchSKU SzukajEAN(string ean, int articleId)
	{
		// Id 0 with an empty Symbol means no match; Id -1 means the search threw.
		SearchSKU searchSKU = new SearchSKU
		{
			Id = 0,
			Symbol = string.Empty
		};
		try
		{
			global::erp_api.wapro.sys.SearchSKU searchSKU2 = global::erp_api.wapro.sys.SearchEAN(ean, articleId, (SqlConnection)Conn, (SqlTransaction)Trans);
			if (searchSKU2 != null)
			{
				searchSKU.Id = searchSKU2.Id;
				searchSKU.Symbol = searchSKU2.Symbol;
			}
		}
		catch (Exception)
		{
			searchSKU.Id = -1;
			searchSKU.Symbol = string.Empty;
		}
		return searchSKU;
	}

	/// <summary>
	/// WAPRO MAG's products are not written from the program's product model: the ERP keeps them,
	/// so the call is refused with its reason in ErrMsg.
	/// </summary>
	public bool Dodaj(calbetro.SharedCode.webAPI.Product.Produkt produkt)
	{
		ErrMsg = "WAPRO MAG: produkty nie są zapisywane przez program.";
		return false;
	}

	public bool CzyUsluga(string symbol, string name, int id)
	{
		bool isService = false;
		// A symbol equal to any of the eight looked-up strings counts as a service without
		// querying the database.
		if (!(symbol == SqlTextLookup.SZ068USNDK(6936)) && !(symbol == SqlTextLookup.SZ068USNDK(6968)) && !(symbol == SqlTextLookup.SZ068USNDK(7004)) && !(symbol == SqlTextLookup.SZ068USNDK(7040)) && !(symbol == SqlTextLookup.SZ068USNDK(7078)) && !(symbol == SqlTextLookup.SZ068USNDK(7108)) && !(symbol == SqlTextLookup.SZ068USNDK(7138)) && !(symbol == SqlTextLookup.SZ068USNDK(7164)))
		{
			try
			{
				using SqlCommand sqlCommand = new SqlCommand(string.Format(SqlTextLookup.SZ068USNDK(45788), name?.Replace("'", "''"), symbol?.Replace("'", "''"), id), (SqlConnection)Conn);
				sqlCommand.Transaction = (SqlTransaction)Trans;
				// Name and symbol have single quotes doubled before being formatted into the SQL
				// text. The scalar result is compared as a string, and a null result throws on
				// ToString, which leaves false.
				isService = sqlCommand.ExecuteScalar().ToString() == SqlTextLookup.SZ068USNDK(8780);
			}
			catch (Exception ex)
			{
				ErrMsg = ex.Message;
				isService = false;
			}
		}
		else
		{
			isService = true;
		}
		return isService;
	}
}
