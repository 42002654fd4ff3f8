/*
 * Holds eight values, each typed by its own generic parameter, set once in the constructor and
 * exposed through read-only properties. Equals and GetHashCode both use all eight fields through
 * EqualityComparer<T>.Default. So two offers whose fields match behave as the same key in
 * dictionaries and sets. ToString renders the fields through a format string looked up from
 * CurrencyCodes.StringTable.
 */
using System;
using System.Collections.Generic;

namespace Distribution.Offers
{
	/// <summary>
	/// Being sealed, no subclass can break the symmetry of Equals; instances with different type
	/// arguments are distinct types and never compare equal.
	/// </summary>
	internal sealed class DistributorOffer<TDistributor, TDistributorTaxId, TDistributorId, TWarehouse, TStockEffect, TPriceList, TNetPrices, TCurrency>
	{
		/// <summary>
		/// Backing fields are hidden from the debugger so only the matching public properties show;
		/// all eight are readonly and assigned only in the constructor.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly TDistributor distributor;

		public TDistributor Distributor => distributor;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly TDistributorTaxId distributorTaxId;

		public TDistributorTaxId DistributoraTaxID => distributorTaxId;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly TDistributorId distributorId;

		public TDistributorId DistributorId => distributorId;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly TWarehouse warehouse;

		public TWarehouse Warehouse => warehouse;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly TStockEffect stockEffect;

		public TStockEffect SkutekMagazynowy => stockEffect;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly TPriceList priceList;

		public TPriceList Cennik => priceList;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly TNetPrices netPrices;

		public TNetPrices CenyNetto => netPrices;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly TCurrency currency;

		public TCurrency Waluta => currency;

		/// <summary>
		/// Stores each argument unchanged, with no null checks; the fields keep this same order in
		/// Equals, GetHashCode and ToString.
		/// </summary>
		[System.Diagnostics.DebuggerHidden]
		public DistributorOffer(TDistributor Distributor, TDistributorTaxId DistributoraTaxID, TDistributorId DistributorId, TWarehouse Warehouse, TStockEffect SkutekMagazynowy, TPriceList Cennik, TNetPrices CenyNetto, TCurrency Waluta)
		{
			distributor = Distributor;
			distributorTaxId = DistributoraTaxID;
			distributorId = DistributorId;
			warehouse = Warehouse;
			stockEffect = SkutekMagazynowy;
			priceList = Cennik;
			netPrices = CenyNetto;
			currency = Waluta;
		}

		[System.Diagnostics.DebuggerHidden]
		public override bool Equals(object value)
		{
			DistributorOffer<TDistributor, TDistributorTaxId, TDistributorId, TWarehouse, TStockEffect, TPriceList, TNetPrices, TCurrency> other = value as DistributorOffer<TDistributor, TDistributorTaxId, TDistributorId, TWarehouse, TStockEffect, TPriceList, TNetPrices, TCurrency>;
			// The same reference returns true at once. Otherwise, as yields null for null or
			// another type, and all eight fields must then match under their default comparers,
			// where two nulls count as equal.
			return (object)this == other || (other != null && EqualityComparer<TDistributor>.Default.Equals(distributor, other.distributor) && EqualityComparer<TDistributorTaxId>.Default.Equals(distributorTaxId, other.distributorTaxId) && EqualityComparer<TDistributorId>.Default.Equals(distributorId, other.distributorId) && EqualityComparer<TWarehouse>.Default.Equals(warehouse, other.warehouse) && EqualityComparer<TStockEffect>.Default.Equals(stockEffect, other.stockEffect) && EqualityComparer<TPriceList>.Default.Equals(priceList, other.priceList) && EqualityComparer<TNetPrices>.Default.Equals(netPrices, other.netPrices) && EqualityComparer<TCurrency>.Default.Equals(currency, other.currency));
		}

		[System.Diagnostics.DebuggerHidden]
		public override int GetHashCode()
		{
			// Starts from a constant seed, then, for each field in declaration order, multiplies
			// the running value by -1521134295 and adds that field's default hash (0 for null).
			// Overflow wraps unless checked arithmetic is enabled, and offers that Equals treats
			// as equal get equal hashes.
			return (((((((unchecked(414099042 * -1521134295) + EqualityComparer<TDistributor>.Default.GetHashCode(distributor)) * -1521134295 + EqualityComparer<TDistributorTaxId>.Default.GetHashCode(distributorTaxId)) * -1521134295 + EqualityComparer<TDistributorId>.Default.GetHashCode(distributorId)) * -1521134295 + EqualityComparer<TWarehouse>.Default.GetHashCode(warehouse)) * -1521134295 + EqualityComparer<TStockEffect>.Default.GetHashCode(stockEffect)) * -1521134295 + EqualityComparer<TPriceList>.Default.GetHashCode(priceList)) * -1521134295 + EqualityComparer<TNetPrices>.Default.GetHashCode(netPrices)) * -1521134295 + EqualityComparer<TCurrency>.Default.GetHashCode(currency);
		}

		[System.Diagnostics.DebuggerHidden]
		public override string ToString()
		{
			// The format text comes from the string table and receives the eight values in field
			// order; null fields become null entries, which string.Format prints as empty text.
			return string.Format(null, CurrencyCodes.StringTable.Get(-317753195 ^ -317752855), new object[8]
			{
				distributor?.ToString(),
				distributorTaxId?.ToString(),
				distributorId?.ToString(),
				warehouse?.ToString(),
				stockEffect?.ToString(),
				priceList?.ToString(),
				netPrices?.ToString(),
				currency?.ToString()
			});
		}
	}
}
