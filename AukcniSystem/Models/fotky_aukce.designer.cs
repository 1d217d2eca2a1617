namespace AukcniSystem.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.fotky_aukce")]
	public class fotky_aukce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_fotky_aukce;
		
		private string _cesta_miniatura;
		
		private string _cesta_full;
		
		private System.DateTime _datum_uploadu;
		
		private System.Nullable<int> _velikost_fotky;
		
		private long _id_aukce;
		
		private string _ikonka;
		
		private EntityRef<aukce> _aukce;

		public fotky_aukce()
		{
			this._aukce = default(EntityRef<aukce>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_fotky_aukce", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id_fotky_aukce
		{
			get
			{
				return this._id_fotky_aukce;
			}
			set
			{
				if ((this._id_fotky_aukce != value))
				{
					this.SendPropertyChanging();
					this._id_fotky_aukce = value;
					this.SendPropertyChanged("id_fotky_aukce");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cesta_miniatura", DbType="NVarChar(300) NOT NULL", CanBeNull=false)]
		public string cesta_miniatura
		{
			get
			{
				return this._cesta_miniatura;
			}
			set
			{
				if ((this._cesta_miniatura != value))
				{
					this.SendPropertyChanging();
					this._cesta_miniatura = value;
					this.SendPropertyChanged("cesta_miniatura");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cesta_full", DbType="NVarChar(300) NOT NULL", CanBeNull=false)]
		public string cesta_full
		{
			get
			{
				return this._cesta_full;
			}
			set
			{
				if ((this._cesta_full != value))
				{
					this.SendPropertyChanging();
					this._cesta_full = value;
					this.SendPropertyChanged("cesta_full");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_uploadu", DbType="DateTime NOT NULL")]
		public System.DateTime datum_uploadu
		{
			get
			{
				return this._datum_uploadu;
			}
			set
			{
				if ((this._datum_uploadu != value))
				{
					this.SendPropertyChanging();
					this._datum_uploadu = value;
					this.SendPropertyChanged("datum_uploadu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_velikost_fotky", DbType="Int")]
		public System.Nullable<int> velikost_fotky
		{
			get
			{
				return this._velikost_fotky;
			}
			set
			{
				if ((this._velikost_fotky != value))
				{
					this.SendPropertyChanging();
					this._velikost_fotky = value;
					this.SendPropertyChanged("velikost_fotky");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_aukce", DbType="BigInt NOT NULL")]
		public long id_aukce
		{
			get
			{
				return this._id_aukce;
			}
			set
			{
				if ((this._id_aukce != value))
				{
					if (this._aukce.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_aukce = value;
					this.SendPropertyChanged("id_aukce");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ikonka")]
		public string ikonka
		{
			get
			{
				return this._ikonka;
			}
			set
			{
				if ((this._ikonka != value))
				{
					this.SendPropertyChanging();
					this._ikonka = value;
					this.SendPropertyChanged("ikonka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="aukce_fotky_aukce", Storage="_aukce", ThisKey="id_aukce", OtherKey="id_aukce", IsForeignKey=true)]
		public aukce aukce
		{
			get
			{
				return this._aukce.Entity;
			}
			set
			{
				aukce previousValue = this._aukce.Entity;
				if (((previousValue != value) 
							|| (this._aukce.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._aukce.Entity = null;
						previousValue.fotky_aukces.Remove(this);
					}
					this._aukce.Entity = value;
					if ((value != null))
					{
						value.fotky_aukces.Add(this);
						this._id_aukce = value.id_aukce;
					}
					else
					{
						this._id_aukce = default(long);
					}
					this.SendPropertyChanged("aukce");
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
