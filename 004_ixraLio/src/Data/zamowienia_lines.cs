/*
 * Maps each row of dbo.zamowienia_lines to an object that LINQ to SQL can track through the
 * PropertyChanging and PropertyChanged events. Every column setter follows the same order: return
 * if the value is unchanged, call a partial Changing hook, raise PropertyChanging, store the
 * field, raise PropertyChanged, then call the Changed hook. The nullable lzl_Document key and the
 * zamowienia reference describe the same parent link. The reference setter keeps the key and the
 * parent's zamowienia_lines collection in step. After the reference is loaded or assigned, writing
 * the key directly throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace ixraLio.Data
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.zamowienia_lines")]
	public partial class zamowienia_line : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, so handlers cannot tell from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _lzl_Id;

		private System.Nullable<long> _lzl_Document;

		private long _lzl_Product;

		private string _lzl_SKU;

		private decimal _lzl_Qty;

		private decimal _lzl_Price;

		private bool _lzl_Remove;

		/// <summary>
		/// Holds the parent order. HasLoadedOrAssignedValue on it is what blocks direct edits of
		/// lzl_Document.
		/// </summary>
		private EntityRef<zamowienia> _zamowienia;
		#region Extensibility Method Definitions
		/// <summary>
		/// These partial hooks do nothing unless another part of this partial class implements
		/// them.
		/// </summary>
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void Onlzl_IdChanging(int value);
		partial void Onlzl_IdChanged();
		partial void Onlzl_DocumentChanging(System.Nullable<long> value);
		partial void Onlzl_DocumentChanged();
		partial void Onlzl_ProductChanging(long value);
		partial void Onlzl_ProductChanged();
		partial void Onlzl_SKUChanging(string value);
		partial void Onlzl_SKUChanged();
		partial void Onlzl_QtyChanging(decimal value);
		partial void Onlzl_QtyChanged();
		partial void Onlzl_PriceChanging(decimal value);
		partial void Onlzl_PriceChanged();
		partial void Onlzl_RemoveChanging(bool value);
		partial void Onlzl_RemoveChanged();
		#endregion
		
		public zamowienia_line()
		{
			this._zamowienia = default(EntityRef<zamowienia>);
			OnCreated();
		}

		/// <summary>
		/// Marked as the database identity primary key with AutoSync.OnInsert, so its value is
		/// copied back from the database after an insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lzl_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int lzl_Id
		{
			get
			{
				return this._lzl_Id;
			}
			set
			{
				// When the new value equals the current one, no hook or event fires. Setting 5 on
				// a field already holding 5 leaves the tracker unaware of any change.
				if ((this._lzl_Id != value))
				{
					this.Onlzl_IdChanging(value);
					// Raised before the field is stored, so a listener can still record the value
					// that is about to be replaced.
					this.SendPropertyChanging();
					this._lzl_Id = value;
					this.SendPropertyChanged("lzl_Id");
					this.Onlzl_IdChanged();
				}
			}
		}
		
		/// <summary>
		/// The key is nullable, so a line can exist with no parent order. Assigning null through
		/// the zamowienia property sets it back to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lzl_Document", DbType="BigInt")]
		public System.Nullable<long> lzl_Document
		{
			get
			{
				return this._lzl_Document;
			}
			set
			{
				if ((this._lzl_Document != value))
				{
					// Once the parent reference is loaded or assigned, the key can only be changed
					// through the zamowienia property. Setting it directly throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._zamowienia.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onlzl_DocumentChanging(value);
					this.SendPropertyChanging();
					this._lzl_Document = value;
					this.SendPropertyChanged("lzl_Document");
					this.Onlzl_DocumentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lzl_Product", DbType="BigInt NOT NULL")]
		public long lzl_Product
		{
			get
			{
				return this._lzl_Product;
			}
			set
			{
				if ((this._lzl_Product != value))
				{
					this.Onlzl_ProductChanging(value);
					this.SendPropertyChanging();
					this._lzl_Product = value;
					this.SendPropertyChanged("lzl_Product");
					this.Onlzl_ProductChanged();
				}
			}
		}
		
		/// <summary>
		/// Nothing here checks the 60-character limit, so an overlong value is only caught by the
		/// database when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lzl_SKU", DbType="NVarChar(60) NOT NULL", CanBeNull=false)]
		public string lzl_SKU
		{
			get
			{
				return this._lzl_SKU;
			}
			set
			{
				if ((this._lzl_SKU != value))
				{
					this.Onlzl_SKUChanging(value);
					this.SendPropertyChanging();
					this._lzl_SKU = value;
					this.SendPropertyChanged("lzl_SKU");
					this.Onlzl_SKUChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lzl_Qty", DbType="Decimal(18,2) NOT NULL")]
		public decimal lzl_Qty
		{
			get
			{
				return this._lzl_Qty;
			}
			set
			{
				if ((this._lzl_Qty != value))
				{
					this.Onlzl_QtyChanging(value);
					this.SendPropertyChanging();
					this._lzl_Qty = value;
					this.SendPropertyChanged("lzl_Qty");
					this.Onlzl_QtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lzl_Price", DbType="Decimal(18,2) NOT NULL")]
		public decimal lzl_Price
		{
			get
			{
				return this._lzl_Price;
			}
			set
			{
				if ((this._lzl_Price != value))
				{
					this.Onlzl_PriceChanging(value);
					this.SendPropertyChanging();
					this._lzl_Price = value;
					this.SendPropertyChanged("lzl_Price");
					this.Onlzl_PriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lzl_Remove", DbType="Bit NOT NULL")]
		public bool lzl_Remove
		{
			get
			{
				return this._lzl_Remove;
			}
			set
			{
				if ((this._lzl_Remove != value))
				{
					this.Onlzl_RemoveChanging(value);
					this.SendPropertyChanging();
					this._lzl_Remove = value;
					this.SendPropertyChanged("lzl_Remove");
					this.Onlzl_RemoveChanged();
				}
			}
		}
		
		/// <summary>
		/// ThisKey lzl_Document matches the parent's lz_Id. The CASCADE delete rule is recorded as
		/// metadata for the database relationship and is not carried out by this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="zamowienia_zamowienia_line", Storage="_zamowienia", ThisKey="lzl_Document", OtherKey="lz_Id", IsForeignKey=true, DeleteRule="CASCADE")]
		public zamowienia zamowienia
		{
			get
			{
				return this._zamowienia.Entity;
			}
			set
			{
				zamowienia previousValue = this._zamowienia.Entity;
				// The setter also runs when the value is unchanged but nothing has been loaded or
				// assigned yet. Assigning null first therefore still marks the reference as
				// assigned.
				if (((previousValue != value) 
							|| (this._zamowienia.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this line from the old parent's
						// collection. If that removal calls back into this setter, the call finds
						// no remaining parent.
						this._zamowienia.Entity = null;
						previousValue.zamowienia_lines.Remove(this);
					}
					this._zamowienia.Entity = value;
					if ((value != null))
					{
						value.zamowienia_lines.Add(this);
						// The parent's key is written straight to the backing field. Going through
						// the lzl_Document setter would throw, because the reference now counts as
						// assigned.
						this._lzl_Document = value.lz_Id;
					}
					else
					{
						this._lzl_Document = default(Nullable<long>);
					}
					this.SendPropertyChanged("zamowienia");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing when no handler is subscribed, and always passes the shared empty-name
		/// arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike PropertyChanging, each call builds fresh event arguments that carry the changed
		/// property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
