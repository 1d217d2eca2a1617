namespace AukcniSystem.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.aukce_typ_aukce")]
	public class aukce_typ_aukce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_aukce;
		
		private int _id_typ_aukce;
		
		private EntityRef<typ_aukce> _typ_aukce;

		public aukce_typ_aukce()
		{
			this._typ_aukce = default(EntityRef<typ_aukce>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_aukce", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._id_aukce = value;
					this.SendPropertyChanged("id_aukce");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_typ_aukce", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_typ_aukce
		{
			get
			{
				return this._id_typ_aukce;
			}
			set
			{
				if ((this._id_typ_aukce != value))
				{
					if (this._typ_aukce.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_typ_aukce = value;
					this.SendPropertyChanged("id_typ_aukce");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="typ_aukce_aukce_typ_aukce", Storage="_typ_aukce", ThisKey="id_typ_aukce", OtherKey="id_typ_aukce", IsForeignKey=true)]
		public typ_aukce typ_aukce
		{
			get
			{
				return this._typ_aukce.Entity;
			}
			set
			{
				typ_aukce previousValue = this._typ_aukce.Entity;
				if (((previousValue != value) 
							|| (this._typ_aukce.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._typ_aukce.Entity = null;
						previousValue.aukce_typ_aukces.Remove(this);
					}
					this._typ_aukce.Entity = value;
					if ((value != null))
					{
						value.aukce_typ_aukces.Add(this);
						this._id_typ_aukce = value.id_typ_aukce;
					}
					else
					{
						this._id_typ_aukce = default(int);
					}
					this.SendPropertyChanged("typ_aukce");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.aukce_typy")]
	public class aukce_typy : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_aukce;
		
		private int _id_typ_aukce;
		
		private EntityRef<aukce> _aukce;
		
		private EntityRef<typ_aukce> _typ_aukce;

		public aukce_typy()
		{
			this._aukce = default(EntityRef<aukce>);
			this._typ_aukce = default(EntityRef<typ_aukce>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_aukce", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_typ_aukce", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_typ_aukce
		{
			get
			{
				return this._id_typ_aukce;
			}
			set
			{
				if ((this._id_typ_aukce != value))
				{
					if (this._typ_aukce.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_typ_aukce = value;
					this.SendPropertyChanged("id_typ_aukce");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="aukce_aukce_typy", Storage="_aukce", ThisKey="id_aukce", OtherKey="id_aukce", IsForeignKey=true)]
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
						previousValue.aukce_typies.Remove(this);
					}
					this._aukce.Entity = value;
					if ((value != null))
					{
						value.aukce_typies.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="typ_aukce_aukce_typy", Storage="_typ_aukce", ThisKey="id_typ_aukce", OtherKey="id_typ_aukce", IsForeignKey=true)]
		public typ_aukce typ_aukce
		{
			get
			{
				return this._typ_aukce.Entity;
			}
			set
			{
				typ_aukce previousValue = this._typ_aukce.Entity;
				if (((previousValue != value) 
							|| (this._typ_aukce.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._typ_aukce.Entity = null;
						previousValue.aukce_typies.Remove(this);
					}
					this._typ_aukce.Entity = value;
					if ((value != null))
					{
						value.aukce_typies.Add(this);
						this._id_typ_aukce = value.id_typ_aukce;
					}
					else
					{
						this._id_typ_aukce = default(int);
					}
					this.SendPropertyChanged("typ_aukce");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.doba_dodani")]
	public partial class doba_dodani : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_doba_dodani;
		
		private string _doba_dodani_nazev;
		
		private EntitySet<aukce> _aukces;

		public doba_dodani()
		{
			this._aukces = new EntitySet<aukce>(new Action<aukce>(this.attach_aukces), new Action<aukce>(this.detach_aukces));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_doba_dodani", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_doba_dodani
		{
			get
			{
				return this._id_doba_dodani;
			}
			set
			{
				if ((this._id_doba_dodani != value))
				{
					this.SendPropertyChanging();
					this._id_doba_dodani = value;
					this.SendPropertyChanged("id_doba_dodani");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_doba_dodani_nazev", DbType="NVarChar(80) NOT NULL", CanBeNull=false)]
		public string doba_dodani_nazev
		{
			get
			{
				return this._doba_dodani_nazev;
			}
			set
			{
				if ((this._doba_dodani_nazev != value))
				{
					this.SendPropertyChanging();
					this._doba_dodani_nazev = value;
					this.SendPropertyChanged("doba_dodani_nazev");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="doba_dodani_aukce", Storage="_aukces", ThisKey="id_doba_dodani", OtherKey="id_doba_dodani")]
		public EntitySet<aukce> aukces
		{
			get
			{
				return this._aukces;
			}
			set
			{
				this._aukces.Assign(value);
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
		
		private void attach_aukces(aukce entity)
		{
			this.SendPropertyChanging();
			entity.doba_dodani = this;
		}
		
		private void detach_aukces(aukce entity)
		{
			this.SendPropertyChanging();
			entity.doba_dodani = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.druh_doruceni")]
	public partial class druh_doruceni : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_druh_doruceni;
		
		private string _druh_doruceni_nazev;
		
		private string _druh_doruceni_popis;
		
		private EntitySet<aukce_druh_doruceni> _aukce_druh_dorucenis;

		public druh_doruceni()
		{
			this._aukce_druh_dorucenis = new EntitySet<aukce_druh_doruceni>(new Action<aukce_druh_doruceni>(this.attach_aukce_druh_dorucenis), new Action<aukce_druh_doruceni>(this.detach_aukce_druh_dorucenis));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_druh_doruceni", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_druh_doruceni
		{
			get
			{
				return this._id_druh_doruceni;
			}
			set
			{
				if ((this._id_druh_doruceni != value))
				{
					this.SendPropertyChanging();
					this._id_druh_doruceni = value;
					this.SendPropertyChanged("id_druh_doruceni");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_druh_doruceni_nazev", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string druh_doruceni_nazev
		{
			get
			{
				return this._druh_doruceni_nazev;
			}
			set
			{
				if ((this._druh_doruceni_nazev != value))
				{
					this.SendPropertyChanging();
					this._druh_doruceni_nazev = value;
					this.SendPropertyChanged("druh_doruceni_nazev");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_druh_doruceni_popis", DbType="NVarChar(300) NOT NULL", CanBeNull=false)]
		public string druh_doruceni_popis
		{
			get
			{
				return this._druh_doruceni_popis;
			}
			set
			{
				if ((this._druh_doruceni_popis != value))
				{
					this.SendPropertyChanging();
					this._druh_doruceni_popis = value;
					this.SendPropertyChanged("druh_doruceni_popis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="druh_doruceni_aukce_druh_doruceni", Storage="_aukce_druh_dorucenis", ThisKey="id_druh_doruceni", OtherKey="id_druh_doruceni")]
		public EntitySet<aukce_druh_doruceni> aukce_druh_dorucenis
		{
			get
			{
				return this._aukce_druh_dorucenis;
			}
			set
			{
				this._aukce_druh_dorucenis.Assign(value);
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
		
		private void attach_aukce_druh_dorucenis(aukce_druh_doruceni entity)
		{
			this.SendPropertyChanging();
			entity.druh_doruceni = this;
		}
		
		private void detach_aukce_druh_dorucenis(aukce_druh_doruceni entity)
		{
			this.SendPropertyChanging();
			entity.druh_doruceni = null;
		}
	}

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
