/*
 * Maps a row of dbo.sklepy, the parent table for settings, product rows, producer rows and
 * zamowienia, for LINQ to SQL. Each child collection is an EntitySet built in the constructor with
 * an attach and a detach callback. Adding an item to a set runs attach, which sets the item's
 * sklepy to this store; removing it runs detach, which clears it. The child's setter then updates
 * its own key, so changes made from either side leave both ends consistent. Scalar setters use the
 * same changing/changed event pair as the child classes.
 */
namespace ixraLio.Data
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sklepy")]
	public class sklepy : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The args object is shared and names no property; handlers only learn that some value on
		/// this store is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _s_Id;
		
		private string _s_Nazwa;
		
		private System.Nullable<bool> _s_Default;
		
		private string _s_Webserwis;
		
		private System.Nullable<int> _s_IdFirmy;
		
		private string _s_NazwaFirmy;
		
		/// <summary>
		/// The sets are created once in the constructor and never replaced. The collection setters
		/// copy items into them, so the callbacks stay wired.
		/// </summary>
		private EntitySet<sklepy_ustawienia> _sklepy_ustawienias;
		
		private EntitySet<produkty_sklep> _produkty_skleps;
		
		private EntitySet<producent_sklep> _producent_skleps;
		
		private EntitySet<zamowienia> _zamowienias;
		
    /// <summary>
    /// The callbacks are private methods of this instance, so every item added or removed anywhere
    /// goes through this store's attach or detach.
    /// </summary>
    public sklepy()
    {
      this._sklepy_ustawienias = new EntitySet<sklepy_ustawienia>(new Action<sklepy_ustawienia>(this.attach_sklepy_ustawienias), new Action<sklepy_ustawienia>(this.detach_sklepy_ustawienias));
      this._produkty_skleps = new EntitySet<produkty_sklep>(new Action<produkty_sklep>(this.attach_produkty_skleps), new Action<produkty_sklep>(this.detach_produkty_skleps));
      this._producent_skleps = new EntitySet<producent_sklep>(new Action<producent_sklep>(this.attach_producent_skleps), new Action<producent_sklep>(this.detach_producent_skleps));
      this._zamowienias = new EntitySet<zamowienia>(new Action<zamowienia>(this.attach_zamowienias), new Action<zamowienia>(this.detach_zamowienias));
    }

		/// <summary>
		/// s_Id is an identity key filled in by the database and read back after insert. Child rows
		/// copy it as their foreign key when they are given this store.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_s_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int s_Id
		{
			get
			{
				return this._s_Id;
			}
			set
			{
				if ((this._s_Id != value))
				{
					this.SendPropertyChanging();
					this._s_Id = value;
					this.SendPropertyChanged("s_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_s_Nazwa", DbType="NVarChar(50)")]
		public string s_Nazwa
		{
			get
			{
				return this._s_Nazwa;
			}
			set
			{
				if ((this._s_Nazwa != value))
				{
					this.SendPropertyChanging();
					this._s_Nazwa = value;
					this.SendPropertyChanged("s_Nazwa");
				}
			}
		}
		
		/// <summary>
		/// A nullable bit column, so a store can be true, false or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_s_Default", DbType="Bit")]
		public System.Nullable<bool> s_Default
		{
			get
			{
				return this._s_Default;
			}
			set
			{
				if ((this._s_Default != value))
				{
					this.SendPropertyChanging();
					this._s_Default = value;
					this.SendPropertyChanged("s_Default");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_s_Webserwis", DbType="NVarChar(255)")]
		public string s_Webserwis
		{
			get
			{
				return this._s_Webserwis;
			}
			set
			{
				if ((this._s_Webserwis != value))
				{
					this.SendPropertyChanging();
					this._s_Webserwis = value;
					this.SendPropertyChanged("s_Webserwis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_s_IdFirmy", DbType="Int")]
		public System.Nullable<int> s_IdFirmy
		{
			get
			{
				return this._s_IdFirmy;
			}
			set
			{
				if ((this._s_IdFirmy != value))
				{
					this.SendPropertyChanging();
					this._s_IdFirmy = value;
					this.SendPropertyChanged("s_IdFirmy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_s_NazwaFirmy", DbType="NVarChar(50)")]
		public string s_NazwaFirmy
		{
			get
			{
				return this._s_NazwaFirmy;
			}
			set
			{
				if ((this._s_NazwaFirmy != value))
				{
					this.SendPropertyChanging();
					this._s_NazwaFirmy = value;
					this.SendPropertyChanged("s_NazwaFirmy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sklepy_sklepy_ustawienia", Storage="_sklepy_ustawienias", ThisKey="s_Id", OtherKey="su_Sklep")]
		public EntitySet<sklepy_ustawienia> sklepy_ustawienias
		{
			get
			{
				return this._sklepy_ustawienias;
			}
			set
			{
				// Assign replaces the set's contents with the given items instead of swapping the
				// instance. The items pass through the attach and detach callbacks.
				this._sklepy_ustawienias.Assign(value);
			}
		}
		
		/// <summary>
		/// This is the parent side of the link declared on produkty_sklep: this store's s_Id
		/// matches each child's psk_Sklep.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sklepy_produkty_sklep", Storage="_produkty_skleps", ThisKey="s_Id", OtherKey="psk_Sklep")]
		public EntitySet<produkty_sklep> produkty_skleps
		{
			get
			{
				return this._produkty_skleps;
			}
			set
			{
				this._produkty_skleps.Assign(value);
			}
		}
		
		/// <summary>
		/// OtherKey names the property producent_Sklep1, not its column name producent_Sklep,
		/// because the mapping is resolved against members.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sklepy_producent_sklep", Storage="_producent_skleps", ThisKey="s_Id", OtherKey="producent_Sklep1")]
		public EntitySet<producent_sklep> producent_skleps
		{
			get
			{
				return this._producent_skleps;
			}
			set
			{
				this._producent_skleps.Assign(value);
			}
		}
		
		/// <summary>
		/// Orders link through lz_Sklep on zamowienia and are kept in step by the same attach and
		/// detach pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sklepy_zamowienia", Storage="_zamowienias", ThisKey="s_Id", OtherKey="lz_Sklep")]
		public EntitySet<zamowienia> zamowienias
		{
			get
			{
				return this._zamowienias;
			}
			set
			{
				this._zamowienias.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises PropertyChanging on the store first, then points the child back here. The child's
		/// setter also adds it to this set, and that second add meets an item already in place.
		/// </summary>
		private void attach_sklepy_ustawienias(sklepy_ustawienia entity)
		{
			this.SendPropertyChanging();
			entity.sklepy = this;
		}
		
		/// <summary>
		/// Setting the child's reference to null also resets that child's key through its own
		/// setter.
		/// </summary>
		private void detach_sklepy_ustawienias(sklepy_ustawienia entity)
		{
			this.SendPropertyChanging();
			entity.sklepy = null;
		}
		
		private void attach_produkty_skleps(produkty_sklep entity)
		{
			this.SendPropertyChanging();
			entity.sklepy = this;
		}
		
		private void detach_produkty_skleps(produkty_sklep entity)
		{
			this.SendPropertyChanging();
			entity.sklepy = null;
		}
		
		private void attach_producent_skleps(producent_sklep entity)
		{
			this.SendPropertyChanging();
			entity.sklepy = this;
		}
		
		private void detach_producent_skleps(producent_sklep entity)
		{
			this.SendPropertyChanging();
			entity.sklepy = null;
		}
		
		/// <summary>
		/// Same pattern for orders: adding to zamowienias sets the order's sklepy to this store.
		/// </summary>
		private void attach_zamowienias(zamowienia entity)
		{
			this.SendPropertyChanging();
			entity.sklepy = this;
		}
		
		/// <summary>
		/// Removing an order from the set clears its sklepy reference.
		/// </summary>
		private void detach_zamowienias(zamowienia entity)
		{
			this.SendPropertyChanging();
			entity.sklepy = null;
		}
	}
}
