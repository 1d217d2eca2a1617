namespace AukcniSystem.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.interni_zpravy")]
	public partial class interni_zpravy : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_interni_zpravy;
		
		private System.DateTime _datum;
		
		private string _predmet;
		
		private string _telo_interky;
		
		private int _smazat;
		
		private long _id_uzivatele;
		
		private EntitySet<prijemce_interni_zpravy> _prijemce_interni_zpravies;
		
		private EntityRef<uzivatel> _uzivatel;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_interni_zpravyChanging(long value);
    partial void Onid_interni_zpravyChanged();
    partial void OndatumChanging(System.DateTime value);
    partial void OndatumChanged();
    partial void OnpredmetChanging(string value);
    partial void OnpredmetChanged();
    partial void Ontelo_interkyChanging(string value);
    partial void Ontelo_interkyChanged();
    partial void OnsmazatChanging(int value);
    partial void OnsmazatChanged();
    partial void Onid_uzivateleChanging(long value);
    partial void Onid_uzivateleChanged();
    #endregion
		
		public interni_zpravy()
		{
			this._prijemce_interni_zpravies = new EntitySet<prijemce_interni_zpravy>(new Action<prijemce_interni_zpravy>(this.attach_prijemce_interni_zpravies), new Action<prijemce_interni_zpravy>(this.detach_prijemce_interni_zpravies));
			this._uzivatel = default(EntityRef<uzivatel>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_interni_zpravy", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id_interni_zpravy
		{
			get
			{
				return this._id_interni_zpravy;
			}
			set
			{
				if ((this._id_interni_zpravy != value))
				{
					this.Onid_interni_zpravyChanging(value);
					this.SendPropertyChanging();
					this._id_interni_zpravy = value;
					this.SendPropertyChanged("id_interni_zpravy");
					this.Onid_interni_zpravyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum", DbType="DateTime NOT NULL")]
		public System.DateTime datum
		{
			get
			{
				return this._datum;
			}
			set
			{
				if ((this._datum != value))
				{
					this.OndatumChanging(value);
					this.SendPropertyChanging();
					this._datum = value;
					this.SendPropertyChanged("datum");
					this.OndatumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_predmet", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string predmet
		{
			get
			{
				return this._predmet;
			}
			set
			{
				if ((this._predmet != value))
				{
					this.OnpredmetChanging(value);
					this.SendPropertyChanging();
					this._predmet = value;
					this.SendPropertyChanged("predmet");
					this.OnpredmetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_telo_interky", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
		public string telo_interky
		{
			get
			{
				return this._telo_interky;
			}
			set
			{
				if ((this._telo_interky != value))
				{
					this.Ontelo_interkyChanging(value);
					this.SendPropertyChanging();
					this._telo_interky = value;
					this.SendPropertyChanged("telo_interky");
					this.Ontelo_interkyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smazat", DbType="Int NOT NULL")]
		public int smazat
		{
			get
			{
				return this._smazat;
			}
			set
			{
				if ((this._smazat != value))
				{
					this.OnsmazatChanging(value);
					this.SendPropertyChanging();
					this._smazat = value;
					this.SendPropertyChanged("smazat");
					this.OnsmazatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_uzivatele", DbType="BigInt NOT NULL")]
		public long id_uzivatele
		{
			get
			{
				return this._id_uzivatele;
			}
			set
			{
				if ((this._id_uzivatele != value))
				{
					if (this._uzivatel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_uzivateleChanging(value);
					this.SendPropertyChanging();
					this._id_uzivatele = value;
					this.SendPropertyChanged("id_uzivatele");
					this.Onid_uzivateleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="interni_zpravy_prijemce_interni_zpravy", Storage="_prijemce_interni_zpravies", ThisKey="id_interni_zpravy", OtherKey="id_interni_zpravy")]
		public EntitySet<prijemce_interni_zpravy> prijemce_interni_zpravies
		{
			get
			{
				return this._prijemce_interni_zpravies;
			}
			set
			{
				this._prijemce_interni_zpravies.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="uzivatel_interni_zpravy", Storage="_uzivatel", ThisKey="id_uzivatele", OtherKey="id_uzivatele", IsForeignKey=true)]
		public uzivatel uzivatel
		{
			get
			{
				return this._uzivatel.Entity;
			}
			set
			{
				uzivatel previousValue = this._uzivatel.Entity;
				if (((previousValue != value) 
							|| (this._uzivatel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._uzivatel.Entity = null;
						previousValue.interni_zpravies.Remove(this);
					}
					this._uzivatel.Entity = value;
					if ((value != null))
					{
						value.interni_zpravies.Add(this);
						this._id_uzivatele = value.id_uzivatele;
					}
					else
					{
						this._id_uzivatele = default(long);
					}
					this.SendPropertyChanged("uzivatel");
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
		
		private void attach_prijemce_interni_zpravies(prijemce_interni_zpravy entity)
		{
			this.SendPropertyChanging();
			entity.interni_zpravy = this;
		}
		
		private void detach_prijemce_interni_zpravies(prijemce_interni_zpravy entity)
		{
			this.SendPropertyChanging();
			entity.interni_zpravy = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.kategorie_aukce")]
	public partial class kategorie_aukce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_kategorie_aukce;
		
		private string _nazev;
		
		private System.Nullable<long> _id_pod_kategorie;
		
		private EntitySet<aukce> _aukces;
		
		private EntitySet<kategorie_aukce> _kategorie_aukces;
		
		private EntityRef<kategorie_aukce> _kategorie_aukce1;

    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_kategorie_aukceChanging(long value);
    partial void Onid_kategorie_aukceChanged();
    partial void OnnazevChanging(string value);
    partial void OnnazevChanged();
    partial void Onid_pod_kategorieChanging(System.Nullable<long> value);
    partial void Onid_pod_kategorieChanged();
    #endregion
		
		public kategorie_aukce()
		{
			this._aukces = new EntitySet<aukce>(new Action<aukce>(this.attach_aukces), new Action<aukce>(this.detach_aukces));
			this._kategorie_aukces = new EntitySet<kategorie_aukce>(new Action<kategorie_aukce>(this.attach_kategorie_aukces), new Action<kategorie_aukce>(this.detach_kategorie_aukces));
			this._kategorie_aukce1 = default(EntityRef<kategorie_aukce>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_kategorie_aukce", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id_kategorie_aukce
		{
			get
			{
				return this._id_kategorie_aukce;
			}
			set
			{
				if ((this._id_kategorie_aukce != value))
				{
					this.Onid_kategorie_aukceChanging(value);
					this.SendPropertyChanging();
					this._id_kategorie_aukce = value;
					this.SendPropertyChanged("id_kategorie_aukce");
					this.Onid_kategorie_aukceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nazev", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string nazev
		{
			get
			{
				return this._nazev;
			}
			set
			{
				if ((this._nazev != value))
				{
					this.OnnazevChanging(value);
					this.SendPropertyChanging();
					this._nazev = value;
					this.SendPropertyChanged("nazev");
					this.OnnazevChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_pod_kategorie", DbType="BigInt")]
		public System.Nullable<long> id_pod_kategorie
		{
			get
			{
				return this._id_pod_kategorie;
			}
			set
			{
				if ((this._id_pod_kategorie != value))
				{
					if (this._kategorie_aukce1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_pod_kategorieChanging(value);
					this.SendPropertyChanging();
					this._id_pod_kategorie = value;
					this.SendPropertyChanged("id_pod_kategorie");
					this.Onid_pod_kategorieChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="kategorie_aukce_aukce", Storage="_aukces", ThisKey="id_kategorie_aukce", OtherKey="id_kategorie_aukce")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="kategorie_aukce_kategorie_aukce", Storage="_kategorie_aukces", ThisKey="id_kategorie_aukce", OtherKey="id_pod_kategorie")]
		public EntitySet<kategorie_aukce> kategorie_aukces
		{
			get
			{
				return this._kategorie_aukces;
			}
			set
			{
				this._kategorie_aukces.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="kategorie_aukce_kategorie_aukce", Storage="_kategorie_aukce1", ThisKey="id_pod_kategorie", OtherKey="id_kategorie_aukce", IsForeignKey=true)]
		public kategorie_aukce kategorie_aukce1
		{
			get
			{
				return this._kategorie_aukce1.Entity;
			}
			set
			{
				kategorie_aukce previousValue = this._kategorie_aukce1.Entity;
				if (((previousValue != value) 
							|| (this._kategorie_aukce1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._kategorie_aukce1.Entity = null;
						previousValue.kategorie_aukces.Remove(this);
					}
					this._kategorie_aukce1.Entity = value;
					if ((value != null))
					{
						value.kategorie_aukces.Add(this);
						this._id_pod_kategorie = value.id_kategorie_aukce;
					}
					else
					{
						this._id_pod_kategorie = default(Nullable<long>);
					}
					this.SendPropertyChanged("kategorie_aukce1");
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
		
		private void attach_aukces(aukce entity)
		{
			this.SendPropertyChanging();
			entity.kategorie_aukce = this;
		}
		
		private void detach_aukces(aukce entity)
		{
			this.SendPropertyChanging();
			entity.kategorie_aukce = null;
		}
		
		private void attach_kategorie_aukces(kategorie_aukce entity)
		{
			this.SendPropertyChanging();
			entity.kategorie_aukce1 = this;
		}
		
		private void detach_kategorie_aukces(kategorie_aukce entity)
		{
			this.SendPropertyChanging();
			entity.kategorie_aukce1 = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.prihozy_aukce")]
	public partial class prihozy_aukce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_prihozu;
		
		private long _id_aukce;
		
		private long _id_uzivatele;
		
		private System.DateTime _datum_prihozu;
		
		private long _cena_po_prihozu;
		
		private string _je_cena_kup_ted;
		
		private long _aut_prihazovani;
		
		private EntityRef<vyherce_komentare> _vyherce_komentare;
		
		private EntityRef<aukce> _aukce;
		
		private EntityRef<uzivatel> _uzivatel;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_prihozuChanging(long value);
    partial void Onid_prihozuChanged();
    partial void Onid_aukceChanging(long value);
    partial void Onid_aukceChanged();
    partial void Onid_uzivateleChanging(long value);
    partial void Onid_uzivateleChanged();
    partial void Ondatum_prihozuChanging(System.DateTime value);
    partial void Ondatum_prihozuChanged();
    partial void Oncena_po_prihozuChanging(long value);
    partial void Oncena_po_prihozuChanged();
    partial void Onje_cena_kup_tedChanging(string value);
    partial void Onje_cena_kup_tedChanged();
    partial void Onaut_prihazovaniChanging(long value);
    partial void Onaut_prihazovaniChanged();
    #endregion
		
		public prihozy_aukce()
		{
			this._vyherce_komentare = default(EntityRef<vyherce_komentare>);
			this._aukce = default(EntityRef<aukce>);
			this._uzivatel = default(EntityRef<uzivatel>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prihozu", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id_prihozu
		{
			get
			{
				return this._id_prihozu;
			}
			set
			{
				if ((this._id_prihozu != value))
				{
					this.Onid_prihozuChanging(value);
					this.SendPropertyChanging();
					this._id_prihozu = value;
					this.SendPropertyChanged("id_prihozu");
					this.Onid_prihozuChanged();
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
					this.Onid_aukceChanging(value);
					this.SendPropertyChanging();
					this._id_aukce = value;
					this.SendPropertyChanged("id_aukce");
					this.Onid_aukceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_uzivatele", DbType="BigInt NOT NULL")]
		public long id_uzivatele
		{
			get
			{
				return this._id_uzivatele;
			}
			set
			{
				if ((this._id_uzivatele != value))
				{
					if (this._uzivatel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_uzivateleChanging(value);
					this.SendPropertyChanging();
					this._id_uzivatele = value;
					this.SendPropertyChanged("id_uzivatele");
					this.Onid_uzivateleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_prihozu", DbType="DateTime NOT NULL")]
		public System.DateTime datum_prihozu
		{
			get
			{
				return this._datum_prihozu;
			}
			set
			{
				if ((this._datum_prihozu != value))
				{
					this.Ondatum_prihozuChanging(value);
					this.SendPropertyChanging();
					this._datum_prihozu = value;
					this.SendPropertyChanged("datum_prihozu");
					this.Ondatum_prihozuChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cena_po_prihozu", DbType="BigInt NOT NULL")]
		public long cena_po_prihozu
		{
			get
			{
				return this._cena_po_prihozu;
			}
			set
			{
				if ((this._cena_po_prihozu != value))
				{
					this.Oncena_po_prihozuChanging(value);
					this.SendPropertyChanging();
					this._cena_po_prihozu = value;
					this.SendPropertyChanged("cena_po_prihozu");
					this.Oncena_po_prihozuChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_je_cena_kup_ted", DbType="Char(3)", CanBeNull=false)]
		public string je_cena_kup_ted
		{
			get
			{
				return this._je_cena_kup_ted;
			}
			set
			{
				if ((this._je_cena_kup_ted != value))
				{
					this.Onje_cena_kup_tedChanging(value);
					this.SendPropertyChanging();
					this._je_cena_kup_ted = value;
					this.SendPropertyChanged("je_cena_kup_ted");
					this.Onje_cena_kup_tedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aut_prihazovani")]
		public long aut_prihazovani
		{
			get
			{
				return this._aut_prihazovani;
			}
			set
			{
				if ((this._aut_prihazovani != value))
				{
					this.Onaut_prihazovaniChanging(value);
					this.SendPropertyChanging();
					this._aut_prihazovani = value;
					this.SendPropertyChanged("aut_prihazovani");
					this.Onaut_prihazovaniChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="prihozy_aukce_vyherce_komentare", Storage="_vyherce_komentare", ThisKey="id_prihozu", OtherKey="id_prihozu", IsUnique=true, IsForeignKey=false)]
		public vyherce_komentare vyherce_komentare
		{
			get
			{
				return this._vyherce_komentare.Entity;
			}
			set
			{
				vyherce_komentare previousValue = this._vyherce_komentare.Entity;
				if (((previousValue != value) 
							|| (this._vyherce_komentare.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._vyherce_komentare.Entity = null;
						previousValue.prihozy_aukce = null;
					}
					this._vyherce_komentare.Entity = value;
					if ((value != null))
					{
						value.prihozy_aukce = this;
					}
					this.SendPropertyChanged("vyherce_komentare");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="aukce_prihozy_aukce", Storage="_aukce", ThisKey="id_aukce", OtherKey="id_aukce", IsForeignKey=true)]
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
						previousValue.prihozy_aukces.Remove(this);
					}
					this._aukce.Entity = value;
					if ((value != null))
					{
						value.prihozy_aukces.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="uzivatel_prihozy_aukce", Storage="_uzivatel", ThisKey="id_uzivatele", OtherKey="id_uzivatele", IsForeignKey=true)]
		public uzivatel uzivatel
		{
			get
			{
				return this._uzivatel.Entity;
			}
			set
			{
				uzivatel previousValue = this._uzivatel.Entity;
				if (((previousValue != value) 
							|| (this._uzivatel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._uzivatel.Entity = null;
						previousValue.prihozy_aukces.Remove(this);
					}
					this._uzivatel.Entity = value;
					if ((value != null))
					{
						value.prihozy_aukces.Add(this);
						this._id_uzivatele = value.id_uzivatele;
					}
					else
					{
						this._id_uzivatele = default(long);
					}
					this.SendPropertyChanged("uzivatel");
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
#pragma warning restore 1591
