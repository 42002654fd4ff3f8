/*
 * Maps a LINQ to SQL result row with one unnamed, nullable decimal column into Column1.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace erp_api
{
	public class JL_DodajWTleDokumentMagazynowyResult
	{

		private global::System.Nullable<decimal> _Column1;

		/// <summary>
		/// Decimal(38,0) admits whole numbers of up to 38 digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name = "", Storage = "_Column1", DbType = "Decimal(38,0)")]
		public global::System.Nullable<decimal> Column1
		{
			get
			{
				return this._Column1;
			}
			set
			{
				if ((this._Column1 != value))
				{
					this._Column1 = value;
				}
			}
		}
	}
}
