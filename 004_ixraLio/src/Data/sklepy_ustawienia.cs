/*
 * Maps one row of dbo.sklepy_ustawienia, a name, path and value with an optional owning store, for
 * LINQ to SQL. Setters compare first, then raise PropertyChanging, write, and raise
 * PropertyChanged. The sklepy property and the su_Sklep key are kept in step: assigning a store
 * copies its s_Id, clearing it sets the key to null. Once a store reference exists, writing a
 * different su_Sklep directly throws.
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
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sklepy_ustawienia")]
	public class sklepy_ustawienia : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static and shared across all instances; its empty property name tells listeners only
		/// that this row is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _su_Id;
		
		private System.Nullable<int> _su_Sklep;
		
		private string _su_Name;
		
		private string _su_Path;
		
		private string _su_Value;
		
		private EntityRef<sklepy> _sklepy;
		
    public sklepy_ustawienia()
    {
      this._sklepy = default(EntityRef<sklepy>);
    }

		/// <summary>
		/// The identity column is generated by the database. AutoSync.OnInsert refreshes it here
		/// after the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_su_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int su_Id
		{
			get
			{
				return this._su_Id;
			}
			set
			{
				if ((this._su_Id != value))
				{
					this.SendPropertyChanging();
					this._su_Id = value;
					this.SendPropertyChanged("su_Id");
				}
			}
		}
		
		/// <summary>
		/// A nullable foreign key to sklepy.s_Id. Null means the setting belongs to no store.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_su_Sklep", DbType="Int")]
		public System.Nullable<int> su_Sklep
		{
			get
			{
				return this._su_Sklep;
			}
			set
			{
				if ((this._su_Sklep != value))
				{
					// After the reference is loaded or assigned, a different key throws
					// ForeignKeyReferenceAlreadyHasValueException. Equal values never reach this
					// check.
					if (this._sklepy.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._su_Sklep = value;
					this.SendPropertyChanged("su_Sklep");
				}
			}
		}
		
		/// <summary>
		/// The length limits of the NVarChar(255) columns are not checked in the setters; only the
		/// database enforces them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_su_Name", DbType="NVarChar(255)")]
		public string su_Name
		{
			get
			{
				return this._su_Name;
			}
			set
			{
				if ((this._su_Name != value))
				{
					this.SendPropertyChanging();
					this._su_Name = value;
					this.SendPropertyChanged("su_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_su_Path", DbType="NVarChar(255)")]
		public string su_Path
		{
			get
			{
				return this._su_Path;
			}
			set
			{
				if ((this._su_Path != value))
				{
					this.SendPropertyChanging();
					this._su_Path = value;
					this.SendPropertyChanged("su_Path");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_su_Value", DbType="NVarChar(255)")]
		public string su_Value
		{
			get
			{
				return this._su_Value;
			}
			set
			{
				if ((this._su_Value != value))
				{
					this.SendPropertyChanging();
					this._su_Value = value;
					this.SendPropertyChanged("su_Value");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sklepy_sklepy_ustawienia", Storage="_sklepy", ThisKey="su_Sklep", OtherKey="s_Id", IsForeignKey=true, DeleteRule="CASCADE")]
		public sklepy sklepy
		{
			get
			{
				return this._sklepy.Entity;
			}
			set
			{
				sklepy previousValue = this._sklepy.Entity;
				// The first assignment passes even when it equals the current null, so the
				// reference is then counted as assigned and locks the key.
				if (((previousValue != value) 
							|| (this._sklepy.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the field before Remove makes the detach callback's nested set
						// of null see no change, which stops the two setters calling each other.
						this._sklepy.Entity = null;
						previousValue.sklepy_ustawienias.Remove(this);
					}
					this._sklepy.Entity = value;
					if ((value != null))
					{
						value.sklepy_ustawienias.Add(this);
						// For example, a store with s_Id 5 gives su_Sklep 5. The field is written
						// directly, so the guarded su_Sklep setter cannot throw here.
						this._su_Sklep = value.s_Id;
					}
					else
					{
						this._su_Sklep = default(Nullable<int>);
					}
					this.SendPropertyChanged("sklepy");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter calls this before writing, which lets a tracker copy the old values while
		/// they are still present.
		/// </summary>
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
