using System.Linq;
using calbetro.Connection;
using lormeVan.Get.Produkty;
using ixraLio.Eksport.Interface.Produkt;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using wapro2sklep.model.ViewModels;
using Z.EntityFramework.Extensions;

namespace wapro2sklep.Formatki.Wapro {
	public partial class w_produkty : RadForm {
		
		/// <summary>
		/// Individual price row for one customer group and one article; a null ID_CENY or Narzut
		/// means that part is not set.
		/// </summary>
		public class cennik_indywidualny
		{
			public int ID_GRUPY { get; set; }
			public int ID_ARTYKULU { get; set; }
			public int? ID_CENY { get; set; }
			public decimal? Narzut { get; set; }
			public decimal? Net { get; set; }
			public decimal? Gross { get; set; }
		}

		public class grupy_kontrahentow
		{
			public int ID_GRUPY { get; set; }
			public int? ID_CENY { get; set; }
			public decimal? Narzut { get; set; }
			public string Nazwa { get; set; }
			public bool Export { get; set; }
		}

		public class cena_grupy {
			public int ID_KATEGORII { get; set; }
			public int ID_GRUPY { get; set; }
			public int ID_CENY { get; set; }
			public decimal? Narzut { get; set; }
		}

		public class ExportWarehouse
		{
			public int Id { get; set; }
			public int Magazyn { get; set; }
			public decimal? Cena { get; set; }
			public bool Mag_Glowny { get; set; }
			public decimal? Stan { get; set; }
			public decimal? StanZestaw { get; set; }
			public string MagazynNazwa { get; set; }
			public string Rodzaj { get; set; }
			public string Symbol { get; set; }
			public int? SklepId { get; set; }
			public string DBName { get; set; } = string.Empty;
			// Columns of the ExportWarehouse query: the product id as text, and what ZaladujStany and
			// the delivery-time rules read: the price currency column the second warehouse-rule pass
			// compares, the shop's stock and attribute keys, the end product, EAN and the product
			// code to delete.
			public string IdProdukt { get; set; }
			public string CenaWaluta { get; set; }
			public int? StockID { get; set; }
			public string AttributeKey { get; set; }
			public int? KoncowyProdId { get; set; }
			public string Ean { get; set; }
			public bool? KasujTowKod { get; set; }
			/// <summary>The delivery-time assignment of the row, which ZaladujStany joins to lViewCzas.</summary>
			public StatusViewModel StatusViewModel { get; set; }
		}

		/// <summary>
		/// Extends a warehouse row with the delivery-time texts and ids used when the product is or
		/// is not in stock.
		/// </summary>
		public class ExportCzasRealizacji : ExportWarehouse
		{
			public string CzasDostepny { get; set; } = string.Empty;
			public int IdCzasJest { get; set; }
			public string CzasNiedostepny { get; set; } = string.Empty;
			public int IdCzasNieMa { get; set; }
			public int Kolejnosc { get; set; }
			public string WartoscJest { get; set; } = string.Empty;
			public string WartoscNiema { get; set; } = string.Empty;
			/// <summary>Stock of the row that can be sent.</summary>
			public decimal? doWyslania { get; set; }
			/// <summary>1 when the times come from a delivery-time rule, 0 when none applied.</summary>
			public int odCzasora { get; set; }
			/// <summary>The delivery time and assignment the row was joined to (0 when none).</summary>
			public int slcz_Id { get; set; }
			public int slcz_CzasPrzypisanieId { get; set; }
			/// <summary>Type and range of the delivery-time exception joined (0 when none).</summary>
			public int? TypWyjatku { get; set; }
			public decimal? WartoscOd { get; set; }
			public decimal? WartoscDo { get; set; }
		}

		public class ListaAtrybutow
		{
			public int Produkt { get; set; }
			public string Wariant { get; set; }
			public string Value { get; set; }
		}

		public class ListaProduktow 
		{
			public int ID_ARTYKULU { get; set; }
			public int cht_IdTowar { get; set; }
			public string WYROZNIK { get; set; }
		}

		public class SortAndVisible
		{
			public int DisplayIndex { get; set; }
			public string Name { get; set; }
			public string FieldName { get; set; }
			public bool Visible { get; set; }
		}

		public class MakeSet
		{
			public string tw_Symbol { get; set; }
			public decimal kpl_Liczba { get; set; }
		}

		public class ImportProduct
		{
			public string Symbol { get; set; }
			public string Nazwa { get; set; }
			public string Opis { get; set; }
			public string MetaKeywords { get; set; }
			public string MetaDescription { get; set; }
			public string MetaTitle { get; set; }
			public string Tag { get; set; }
			public int Wirtualny { get; set; }
		}

		/// <summary>
		/// Sums Stan over every row in the group, so several warehouse rows for one product and
		/// warehouse collapse into a single stock record for the current settings. A null Stan is
		/// skipped by Sum; if all are null the total is null.
		/// </summary>
		private model.stany ToStany(System.Linq.IGrouping<StockGroupKey<int, string>, ExportWarehouse> y) {
			return new model.stany()
			{
				st_Sklep = this.IdUstawienia,
				st_Towar = y.Key.Id,
				st_Magazyn = y.Key.Magazyn,
				st_Stan = y.Sum(z => z.Stan)
			};
		}

		/// <summary>
		/// Updates only the first product in lProdukty whose IdTowar matches; duplicates keep their
		/// old stock. An unknown product id is ignored without error.
		/// </summary>
		private void UpdateStan( ProductStockTotal<string, decimal?> p) {
			ProductViewModel produkt = this.lProdukty.Where(x => x.IdTowar == p.IdTowaru).FirstOrDefault();
			if (produkt != null)
			{
				produkt.Stan = p.Stan;
			}
		}

		/// <summary>
		/// Updated is copied only when IsUpdated is set; otherwise it is stored as null, so a stale
		/// timestamp is never cached. Typ is stored as its integer enum value.
		/// </summary>
		private model.CacheShop ToCacheShopWithJson(DictionaryShop a) {
			return new model.CacheShop()
			{
				Name = a.Name,
				AdditionalInformation = a.AdditionalInformation,
				ParentId = a.ParentId,
				SKU = a.SKU,
				ParentSKU = a.ParentSKU,
				Settings = this.IdUstawienia,
				ShopId = a.Id,
				Typ = (int)a.Typ,
				Updated = a.IsUpdated ? a.Updated : new System.DateTime?(),
				Json = a.Json
			};
		}

		/// <summary>
		/// Name of this shop's category with the given shop category id; empty when none is found.
		/// </summary>
		private string GetCategoryShopName(string kategoria) {
			long id;
			long.TryParse(kategoria, out id);
			using (var ctx = new emow2s(ConnEmo.ConnectionString))
			{
				return ctx.kategorie.Where(k => k.kat_Sklep == this.IdUstawienia && k.kat_SklepId == id).Select(k => k.kat_Nazwa).FirstOrDefault() ?? string.Empty;
			}
		}

		/// <summary>
		/// Replaces this shop's cache rows with the entries read from the shop, JSON included.
		/// Exceptions go to the event log only.
		/// </summary>
		private void UpdateCache(System.Collections.Generic.List<DictionaryShop> lDictionaryShop) {
			try
			{
				using (var ctx = new emow2s(ConnEmo.ConnectionString))
				{
					ctx.Database.CommandTimeout = 0;
					var lp = ctx.CacheShops.Where(w => w.Settings == this.IdUstawienia);
					if (lp.Count() > 0)
					{
						ctx.BulkDelete(lp);
					}
					ctx.BulkInsert(lDictionaryShop.Select(ToCacheShopWithJson).ToList());
				}
			}
			catch (System.Exception ex)
			{
				evLog?.WriteEntry($"UpdateCache Exception:{ex.Message}", System.Diagnostics.EventLogEntryType.Error);
			}
		}

		/// <summary>
		/// Same mapping as ToCacheShopWithJson but leaves Json unset, so the cached entry carries
		/// no JSON payload.
		/// </summary>
		private model.CacheShop ToCacheShop(DictionaryShop a) {
			return new model.CacheShop()
			{
				Name = a.Name,
				AdditionalInformation = a.AdditionalInformation,
				ParentId = a.ParentId,
				SKU = a.SKU,
				ParentSKU = a.ParentSKU,
				Settings = this.IdUstawienia,
				ShopId = a.Id,
				Typ = (int)a.Typ,
				Updated = a.IsUpdated ? a.Updated : new System.DateTime?()
			};
		}

	}
}
