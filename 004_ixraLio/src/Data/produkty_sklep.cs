/*
 * Maps one row of dbo.produkty_sklep for LINQ to SQL, with nullable columns for store, codes,
 * price, status, quantity and attributes. Every setter skips equal values and brackets the write
 * with PropertyChanging and PropertyChanged, so a tracker can snapshot the row before it changes.
 * The owning store is held in an EntityRef behind the sklepy property. Assigning that property
 * keeps three things in step: the reference, this row's place in the store's produkty_skleps set,
 * and the psk_Sklep key. After a reference is present, psk_Sklep can no longer be changed by hand.
 */
namespace ixraLio.Data
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.produkty_sklep")]
	public class produkty_sklep : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single empty-named args object is shared by every instance, so a change notice names
		/// no property and costs no allocation.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _psk_Id;
		
		private System.Nullable<int> _psk_Sklep;
		
		private System.Nullable<int> _psk_IdSklepu;
		
		private string _psk_Kod;
		
		private string _psk_Nazwa;
		
		private System.Nullable<int> _psk_Dystrybutor;
		
		private System.Nullable<System.DateTime> _psk_Modyfikacja;
		
		private System.Nullable<long> _psk_Produkt;
		
		private System.Nullable<decimal> _psk_Cena;
		
		private System.Nullable<bool> _psk_Status;
		
		private string _psk_Paczka;
		
		private System.Nullable<int> _psk_Wirtualny;
		
		private System.Nullable<decimal> _psk_Ilosc;
		
		private System.Nullable<long> _psk_Atrybut;
		
		private EntityRef<sklepy> _sklepy;
		
    public produkty_sklep()
    {
      this._sklepy = default(EntityRef<sklepy>);
    }

		/// <summary>
		/// The BigInt identity is assigned by the database on insert. AutoSync.OnInsert copies the
		/// new value back here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_Id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long psk_Id
		{
			get
			{
				return this._psk_Id;
			}
			set
			{
				if ((this._psk_Id != value))
				{
					this.SendPropertyChanging();
					this._psk_Id = value;
					this.SendPropertyChanged("psk_Id");
				}
			}
		}
		
		/// <summary>
		/// This is the foreign key to sklepy.s_Id. It is nullable, so a row may have no store.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_Sklep", DbType="Int")]
		public System.Nullable<int> psk_Sklep
		{
			get
			{
				return this._psk_Sklep;
			}
			set
			{
				// An equal value returns early, so the guard below does not run and setting the
				// same key is harmless.
				if ((this._psk_Sklep != value))
				{
					// Once the store reference is loaded or assigned, the raw key cannot change,
					// so the key and the object cannot disagree. To move the row to another store,
					// assign sklepy instead.
					if (this._sklepy.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._psk_Sklep = value;
					this.SendPropertyChanged("psk_Sklep");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_IdSklepu", DbType="Int")]
		public System.Nullable<int> psk_IdSklepu
		{
			get
			{
				return this._psk_IdSklepu;
			}
			set
			{
				if ((this._psk_IdSklepu != value))
				{
					this.SendPropertyChanging();
					this._psk_IdSklepu = value;
					this.SendPropertyChanged("psk_IdSklepu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_Kod", DbType="NVarChar(100)")]
		public string psk_Kod
		{
			get
			{
				return this._psk_Kod;
			}
			set
			{
				if ((this._psk_Kod != value))
				{
					this.SendPropertyChanging();
					this._psk_Kod = value;
					this.SendPropertyChanged("psk_Kod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_Nazwa", DbType="NVarChar(255)")]
		public string psk_Nazwa
		{
			get
			{
				return this._psk_Nazwa;
			}
			set
			{
				if ((this._psk_Nazwa != value))
				{
					this.SendPropertyChanging();
					this._psk_Nazwa = value;
					this.SendPropertyChanged("psk_Nazwa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_Dystrybutor", DbType="Int")]
		public System.Nullable<int> psk_Dystrybutor
		{
			get
			{
				return this._psk_Dystrybutor;
			}
			set
			{
				if ((this._psk_Dystrybutor != value))
				{
					this.SendPropertyChanging();
					this._psk_Dystrybutor = value;
					this.SendPropertyChanged("psk_Dystrybutor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_Modyfikacja", DbType="DateTime")]
		public System.Nullable<System.DateTime> psk_Modyfikacja
		{
			get
			{
				return this._psk_Modyfikacja;
			}
			set
			{
				if ((this._psk_Modyfikacja != value))
				{
					this.SendPropertyChanging();
					this._psk_Modyfikacja = value;
					this.SendPropertyChanged("psk_Modyfikacja");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_Produkt", DbType="BigInt")]
		public System.Nullable<long> psk_Produkt
		{
			get
			{
				return this._psk_Produkt;
			}
			set
			{
				if ((this._psk_Produkt != value))
				{
					this.SendPropertyChanging();
					this._psk_Produkt = value;
					this.SendPropertyChanged("psk_Produkt");
				}
			}
		}
		
		/// <summary>
		/// Decimal(15,4) keeps four places after the point. The setter does not round, and the
		/// database handles extra digits on write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_Cena", DbType="Decimal(15,4)")]
		public System.Nullable<decimal> psk_Cena
		{
			get
			{
				return this._psk_Cena;
			}
			set
			{
				if ((this._psk_Cena != value))
				{
					this.SendPropertyChanging();
					this._psk_Cena = value;
					this.SendPropertyChanged("psk_Cena");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_Status", DbType="Bit")]
		public System.Nullable<bool> psk_Status
		{
			get
			{
				return this._psk_Status;
			}
			set
			{
				if ((this._psk_Status != value))
				{
					this.SendPropertyChanging();
					this._psk_Status = value;
					this.SendPropertyChanged("psk_Status");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_Paczka", DbType="NVarChar(50)")]
		public string psk_Paczka
		{
			get
			{
				return this._psk_Paczka;
			}
			set
			{
				if ((this._psk_Paczka != value))
				{
					this.SendPropertyChanging();
					this._psk_Paczka = value;
					this.SendPropertyChanged("psk_Paczka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_Wirtualny", DbType="Int")]
		public System.Nullable<int> psk_Wirtualny
		{
			get
			{
				return this._psk_Wirtualny;
			}
			set
			{
				if ((this._psk_Wirtualny != value))
				{
					this.SendPropertyChanging();
					this._psk_Wirtualny = value;
					this.SendPropertyChanged("psk_Wirtualny");
				}
			}
		}
		
		/// <summary>
		/// The property is a decimal in code, but the column type is Money rather than a plain
		/// decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_Ilosc", DbType="Money")]
		public System.Nullable<decimal> psk_Ilosc
		{
			get
			{
				return this._psk_Ilosc;
			}
			set
			{
				if ((this._psk_Ilosc != value))
				{
					this.SendPropertyChanging();
					this._psk_Ilosc = value;
					this.SendPropertyChanged("psk_Ilosc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psk_Atrybut", DbType="BigInt")]
		public System.Nullable<long> psk_Atrybut
		{
			get
			{
				return this._psk_Atrybut;
			}
			set
			{
				if ((this._psk_Atrybut != value))
				{
					this.SendPropertyChanging();
					this._psk_Atrybut = value;
					this.SendPropertyChanged("psk_Atrybut");
				}
			}
		}
		
		/// <summary>
		/// Unlike producent_sklep, this association sets no DeleteOnNull. Clearing the store clears
		/// psk_Sklep and does not delete the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sklepy_produkty_sklep", Storage="_sklepy", ThisKey="psk_Sklep", OtherKey="s_Id", IsForeignKey=true, DeleteRule="CASCADE")]
		public sklepy sklepy
		{
			get
			{
				return this._sklepy.Entity;
			}
			set
			{
				sklepy previousValue = this._sklepy.Entity;
				// Runs on a real change, or on the first assignment even if it matches the current
				// null, so the EntityRef becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._sklepy.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The field is nulled before Remove, because Remove calls the store's
						// detach callback, which sets sklepy = null. The nested setter sees null
						// equal to null with the reference assigned, and does nothing.
						this._sklepy.Entity = null;
						previousValue.produkty_skleps.Remove(this);
					}
					// The new store is stored before Add for the same reason. Add calls attach,
					// which sets sklepy to this same store, and that nested call finds no change.
					this._sklepy.Entity = value;
					if ((value != null))
					{
						value.produkty_skleps.Add(this);
						// The key comes from the store's current s_Id and bypasses the guarded
						// setter. For example, a store with s_Id 3 gives psk_Sklep 3.
						this._psk_Sklep = value.s_Id;
					}
					else
					{
						// Clearing the store sets the key to null, not 0, because psk_Sklep is
						// nullable.
						this._psk_Sklep = default(Nullable<int>);
					}
					this.SendPropertyChanged("sklepy");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter before it writes. With no subscribers the event is null and
		/// nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the write with the property's name, so bound listeners know which value to
		/// refresh.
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
