/*
 * Maps one row of the dbo.producent_sklep table for LINQ to SQL and ties it to a sklepy row. Each
 * column setter raises PropertyChanging before it writes and PropertyChanged after, so a listening
 * change tracker sees the old state first. The sklepy property keeps the parent in an EntityRef,
 * keeps this row in the parent's producent_skleps set, and copies the parent's s_Id into
 * producent_Sklep1.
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
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.producent_sklep")]
	public class producent_sklep : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name. Listeners learn only that the object is
		/// about to change, and no args object is allocated per setter call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _producent_Id;
		
		private int _producent_Sklep1;
		
		private string _producent_IdSklepu;
		
		private string _producent_Nazwa;
		
		private EntityRef<sklepy> _sklepy;
		
    public producent_sklep()
    {
      this._sklepy = default(EntityRef<sklepy>);
    }

		/// <summary>
		/// The database fills in this key. AutoSync.OnInsert reads the new identity back into the
		/// property after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_producent_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int producent_Id
		{
			get
			{
				return this._producent_Id;
			}
			set
			{
				if ((this._producent_Id != value))
				{
					this.SendPropertyChanging();
					this._producent_Id = value;
					this.SendPropertyChanged("producent_Id");
				}
			}
		}
		
		/// <summary>
		/// The Name argument maps this property to the column producent_Sklep. It holds 0 until it
		/// is set directly or a parent is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="producent_Sklep", Storage="_producent_Sklep1", DbType="Int NOT NULL")]
		public int producent_Sklep1
		{
			get
			{
				return this._producent_Sklep1;
			}
			set
			{
				if ((this._producent_Sklep1 != value))
				{
					this.SendPropertyChanging();
					this._producent_Sklep1 = value;
					this.SendPropertyChanged("producent_Sklep1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_producent_IdSklepu", DbType="NVarChar(50)")]
		public string producent_IdSklepu
		{
			get
			{
				return this._producent_IdSklepu;
			}
			set
			{
				if ((this._producent_IdSklepu != value))
				{
					this.SendPropertyChanging();
					this._producent_IdSklepu = value;
					this.SendPropertyChanged("producent_IdSklepu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_producent_Nazwa", DbType="NVarChar(100)")]
		public string producent_Nazwa
		{
			get
			{
				return this._producent_Nazwa;
			}
			set
			{
				if ((this._producent_Nazwa != value))
				{
					this.SendPropertyChanging();
					this._producent_Nazwa = value;
					this.SendPropertyChanged("producent_Nazwa");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, LINQ to SQL deletes this row on submit when the reference is set to
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sklepy_producent_sklep", Storage="_sklepy", ThisKey="producent_Sklep1", OtherKey="s_Id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public sklepy sklepy
		{
			get
			{
				return this._sklepy.Entity;
			}
			set
			{
				sklepy previousValue = this._sklepy.Entity;
				// This also runs when the reference was never loaded or assigned, so a first
				// assignment, even of null, is recorded.
				if (((previousValue != value) 
							|| (this._sklepy.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove because Remove calls the parent's
						// detach callback, which sets sklepy to null again. That nested call then
						// sees no change and returns.
						this._sklepy.Entity = null;
						previousValue.producent_skleps.Remove(this);
					}
					this._sklepy.Entity = value;
					if ((value != null))
					{
						value.producent_skleps.Add(this);
						// The key is written to the field directly, so no separate key event
						// fires. For example, a parent with s_Id 7 gives 7, and null gives 0.
						this._producent_Sklep1 = value.s_Id;
					}
					else
					{
						this._producent_Sklep1 = default(int);
					}
					this.SendPropertyChanged("sklepy");
				}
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
	}
}
