/*
 * Maps a LINQ to SQL result row with one unnamed, nullable decimal column into Column1.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace erp_api
{
	public class AP_TreeDodajGalazResult
	{

		private global::System.Nullable<decimal> _Column1;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name = "", Storage = "_Column1", DbType = "Decimal(18,0)")]
		public global::System.Nullable<decimal> Column1
		{
			get
			{
				return this._Column1;
			}
			set
			{
				// Writes only when the value differs; nothing else observes the change.
				if ((this._Column1 != value))
				{
					this._Column1 = value;
				}
			}
		}
	}
}
