/*
 * Maps a LINQ to SQL result row with one unnamed, nullable decimal column into Column1.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace erp_api
{
	public class RM_DodajZamowienieResult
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
				// Assigns only on change, and no notification is raised.
				if ((this._Column1 != value))
				{
					this._Column1 = value;
				}
			}
		}
	}
}
