#pragma warning disable 1591

namespace AukcniSystem.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.aukce")]
	public partial class aukce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_aukce;
		
		private string _titulek_aukce;
		
		private string _popis_aukce;
		
		private long _pocatecni_cena;
		
		private System.Nullable<long> _cena_kup_ted;
		
		private int _pocet_kusu;
		
		private System.DateTime _datum_zacatek;
		
		private System.DateTime _datum_konec;
		
		private long _id_uzivatele;
		
		private int _id_doba_dodani;
		
		private long _id_kategorie_aukce;
		
		private EntityRef<vystavovatel_komentare> _vystavovatel_komentare;
		
		private EntitySet<aukce_druh_doruceni> _aukce_druh_dorucenis;
		
		private EntitySet<aukce_typy> _aukce_typies;
		
		private EntitySet<fotky_aukce> _fotky_aukces;
		
		private EntitySet<prihozy_aukce> _prihozy_aukces;
		
		private EntitySet<sledovani_aukci> _sledovani_aukcis;
		
		private EntityRef<doba_dodani> _doba_dodani;
		
		private EntityRef<kategorie_aukce> _kategorie_aukce;
		
		private EntityRef<uzivatel> _uzivatel;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_aukceChanging(long value);
    partial void Onid_aukceChanged();
    partial void Ontitulek_aukceChanging(string value);
    partial void Ontitulek_aukceChanged();
    partial void Onpopis_aukceChanging(string value);
    partial void Onpopis_aukceChanged();
    partial void Onpocatecni_cenaChanging(long value);
    partial void Onpocatecni_cenaChanged();
    partial void Oncena_kup_tedChanging(System.Nullable<long> value);
    partial void Oncena_kup_tedChanged();
    partial void Onpocet_kusuChanging(int value);
    partial void Onpocet_kusuChanged();
    partial void Ondatum_zacatekChanging(System.DateTime value);
    partial void Ondatum_zacatekChanged();
    partial void Ondatum_konecChanging(System.DateTime value);
    partial void Ondatum_konecChanged();
    partial void Onid_uzivateleChanging(long value);
    partial void Onid_uzivateleChanged();
    partial void Onid_doba_dodaniChanging(int value);
    partial void Onid_doba_dodaniChanged();
    partial void Onid_kategorie_aukceChanging(long value);
    partial void Onid_kategorie_aukceChanged();
    #endregion
		
		public aukce()
		{
			_vystavovatel_komentare = default(EntityRef<vystavovatel_komentare>);
			_aukce_druh_dorucenis = new EntitySet<aukce_druh_doruceni>(new Action<aukce_druh_doruceni>(this.attach_aukce_druh_dorucenis), new Action<aukce_druh_doruceni>(this.detach_aukce_druh_dorucenis));
			_aukce_typies = new EntitySet<aukce_typy>(new Action<aukce_typy>(this.attach_aukce_typies), new Action<aukce_typy>(this.detach_aukce_typies));
			_fotky_aukces = new EntitySet<fotky_aukce>(new Action<fotky_aukce>(this.attach_fotky_aukces), new Action<fotky_aukce>(this.detach_fotky_aukces));
			_prihozy_aukces = new EntitySet<prihozy_aukce>(new Action<prihozy_aukce>(this.attach_prihozy_aukces), new Action<prihozy_aukce>(this.detach_prihozy_aukces));
			_sledovani_aukcis = new EntitySet<sledovani_aukci>(new Action<sledovani_aukci>(this.attach_sledovani_aukcis), new Action<sledovani_aukci>(this.detach_sledovani_aukcis));
			_doba_dodani = default(EntityRef<doba_dodani>);
			_kategorie_aukce = default(EntityRef<kategorie_aukce>);
			_uzivatel = default(EntityRef<uzivatel>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_aukce", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.Onid_aukceChanging(value);
					this.SendPropertyChanging();
					this._id_aukce = value;
					this.SendPropertyChanged("id_aukce");
					this.Onid_aukceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_titulek_aukce", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string titulek_aukce
		{
			get
			{
				return this._titulek_aukce;
			}
			set
			{
				if ((this._titulek_aukce != value))
				{
					this.Ontitulek_aukceChanging(value);
					this.SendPropertyChanging();
					this._titulek_aukce = value;
					this.SendPropertyChanged("titulek_aukce");
					this.Ontitulek_aukceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_popis_aukce", DbType="NVarChar(4000) NOT NULL", CanBeNull=false)]
		public string popis_aukce
		{
			get
			{
				return this._popis_aukce;
			}
			set
			{
				if ((this._popis_aukce != value))
				{
					this.Onpopis_aukceChanging(value);
					this.SendPropertyChanging();
					this._popis_aukce = value;
					this.SendPropertyChanged("popis_aukce");
					this.Onpopis_aukceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pocatecni_cena", DbType="BigInt NOT NULL")]
		public long pocatecni_cena
		{
			get
			{
				return this._pocatecni_cena;
			}
			set
			{
				if ((this._pocatecni_cena != value))
				{
					this.Onpocatecni_cenaChanging(value);
					this.SendPropertyChanging();
					this._pocatecni_cena = value;
					this.SendPropertyChanged("pocatecni_cena");
					this.Onpocatecni_cenaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cena_kup_ted", DbType="BigInt")]
		public System.Nullable<long> cena_kup_ted
		{
			get
			{
				return this._cena_kup_ted;
			}
			set
			{
				if ((this._cena_kup_ted != value))
				{
					this.Oncena_kup_tedChanging(value);
					this.SendPropertyChanging();
					this._cena_kup_ted = value;
					this.SendPropertyChanged("cena_kup_ted");
					this.Oncena_kup_tedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pocet_kusu", DbType="Int NOT NULL")]
		public int pocet_kusu
		{
			get
			{
				return this._pocet_kusu;
			}
			set
			{
				if ((this._pocet_kusu != value))
				{
					this.Onpocet_kusuChanging(value);
					this.SendPropertyChanging();
					this._pocet_kusu = value;
					this.SendPropertyChanged("pocet_kusu");
					this.Onpocet_kusuChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_zacatek", DbType="DateTime NOT NULL")]
		public System.DateTime datum_zacatek
		{
			get
			{
				return this._datum_zacatek;
			}
			set
			{
				if ((this._datum_zacatek != value))
				{
					this.Ondatum_zacatekChanging(value);
					this.SendPropertyChanging();
					this._datum_zacatek = value;
					this.SendPropertyChanged("datum_zacatek");
					this.Ondatum_zacatekChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_konec", DbType="DateTime NOT NULL")]
		public System.DateTime datum_konec
		{
			get
			{
				return this._datum_konec;
			}
			set
			{
				if ((this._datum_konec != value))
				{
					this.Ondatum_konecChanging(value);
					this.SendPropertyChanging();
					this._datum_konec = value;
					this.SendPropertyChanged("datum_konec");
					this.Ondatum_konecChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_doba_dodani", DbType="Int NOT NULL")]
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
					if (this._doba_dodani.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_doba_dodaniChanging(value);
					this.SendPropertyChanging();
					this._id_doba_dodani = value;
					this.SendPropertyChanged("id_doba_dodani");
					this.Onid_doba_dodaniChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_kategorie_aukce", DbType="BigInt NOT NULL")]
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
					if (this._kategorie_aukce.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_kategorie_aukceChanging(value);
					this.SendPropertyChanging();
					this._id_kategorie_aukce = value;
					this.SendPropertyChanged("id_kategorie_aukce");
					this.Onid_kategorie_aukceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="aukce_vystavovatel_komentare", Storage="_vystavovatel_komentare", ThisKey="id_aukce", OtherKey="id_aukce", IsUnique=true, IsForeignKey=false)]
		public vystavovatel_komentare vystavovatel_komentare
		{
			get
			{
				return this._vystavovatel_komentare.Entity;
			}
			set
			{
				vystavovatel_komentare previousValue = this._vystavovatel_komentare.Entity;
				if (((previousValue != value) 
							|| (this._vystavovatel_komentare.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._vystavovatel_komentare.Entity = null;
						previousValue.aukce = null;
					}
					this._vystavovatel_komentare.Entity = value;
					if ((value != null))
					{
						value.aukce = this;
					}
					this.SendPropertyChanged("vystavovatel_komentare");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="aukce_aukce_druh_doruceni", Storage="_aukce_druh_dorucenis", ThisKey="id_aukce", OtherKey="id_aukce")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="aukce_aukce_typy", Storage="_aukce_typies", ThisKey="id_aukce", OtherKey="id_aukce")]
		public EntitySet<aukce_typy> aukce_typies
		{
			get
			{
				return this._aukce_typies;
			}
			set
			{
				this._aukce_typies.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="aukce_fotky_aukce", Storage="_fotky_aukces", ThisKey="id_aukce", OtherKey="id_aukce")]
		public EntitySet<fotky_aukce> fotky_aukces
		{
			get
			{
				return this._fotky_aukces;
			}
			set
			{
				this._fotky_aukces.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="aukce_prihozy_aukce", Storage="_prihozy_aukces", ThisKey="id_aukce", OtherKey="id_aukce")]
		public EntitySet<prihozy_aukce> prihozy_aukces
		{
			get
			{
				return this._prihozy_aukces;
			}
			set
			{
				this._prihozy_aukces.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="aukce_sledovani_aukci", Storage="_sledovani_aukcis", ThisKey="id_aukce", OtherKey="id_aukce")]
		public EntitySet<sledovani_aukci> sledovani_aukcis
		{
			get
			{
				return this._sledovani_aukcis;
			}
			set
			{
				this._sledovani_aukcis.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="doba_dodani_aukce", Storage="_doba_dodani", ThisKey="id_doba_dodani", OtherKey="id_doba_dodani", IsForeignKey=true)]
		public doba_dodani doba_dodani
		{
			get
			{
				return this._doba_dodani.Entity;
			}
			set
			{
				doba_dodani previousValue = this._doba_dodani.Entity;
				if (((previousValue != value) 
							|| (this._doba_dodani.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._doba_dodani.Entity = null;
						previousValue.aukces.Remove(this);
					}
					this._doba_dodani.Entity = value;
					if ((value != null))
					{
						value.aukces.Add(this);
						this._id_doba_dodani = value.id_doba_dodani;
					}
					else
					{
						this._id_doba_dodani = default(int);
					}
					this.SendPropertyChanged("doba_dodani");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="kategorie_aukce_aukce", Storage="_kategorie_aukce", ThisKey="id_kategorie_aukce", OtherKey="id_kategorie_aukce", IsForeignKey=true)]
		public kategorie_aukce kategorie_aukce
		{
			get
			{
				return this._kategorie_aukce.Entity;
			}
			set
			{
				kategorie_aukce previousValue = this._kategorie_aukce.Entity;
				if (((previousValue != value) 
							|| (this._kategorie_aukce.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._kategorie_aukce.Entity = null;
						previousValue.aukces.Remove(this);
					}
					this._kategorie_aukce.Entity = value;
					if ((value != null))
					{
						value.aukces.Add(this);
						this._id_kategorie_aukce = value.id_kategorie_aukce;
					}
					else
					{
						this._id_kategorie_aukce = default(long);
					}
					this.SendPropertyChanged("kategorie_aukce");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="uzivatel_aukce", Storage="_uzivatel", ThisKey="id_uzivatele", OtherKey="id_uzivatele", IsForeignKey=true)]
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
						previousValue.aukces.Remove(this);
					}
					this._uzivatel.Entity = value;
					if ((value != null))
					{
						value.aukces.Add(this);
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
		
		private void attach_aukce_druh_dorucenis(aukce_druh_doruceni entity)
		{
			this.SendPropertyChanging();
			entity.aukce = this;
		}
		
		private void detach_aukce_druh_dorucenis(aukce_druh_doruceni entity)
		{
			this.SendPropertyChanging();
			entity.aukce = null;
		}
		
		private void attach_aukce_typies(aukce_typy entity)
		{
			this.SendPropertyChanging();
			entity.aukce = this;
		}
		
		private void detach_aukce_typies(aukce_typy entity)
		{
			this.SendPropertyChanging();
			entity.aukce = null;
		}
		
		private void attach_fotky_aukces(fotky_aukce entity)
		{
			this.SendPropertyChanging();
			entity.aukce = this;
		}
		
		private void detach_fotky_aukces(fotky_aukce entity)
		{
			this.SendPropertyChanging();
			entity.aukce = null;
		}
		
		private void attach_prihozy_aukces(prihozy_aukce entity)
		{
			this.SendPropertyChanging();
			entity.aukce = this;
		}
		
		private void detach_prihozy_aukces(prihozy_aukce entity)
		{
			this.SendPropertyChanging();
			entity.aukce = null;
		}
		
		private void attach_sledovani_aukcis(sledovani_aukci entity)
		{
			this.SendPropertyChanging();
			entity.aukce = this;
		}
		
		private void detach_sledovani_aukcis(sledovani_aukci entity)
		{
			this.SendPropertyChanging();
			entity.aukce = null;
		}
	}
}
#pragma warning restore 1591
