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

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="AukcniSystemDB")]
	public partial class AukcniSystemDataContext : System.Data.Linq.DataContext
	{
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		partial void OnCreated();

    public AukcniSystemDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["AukcniSystemDBConnectionString"].ConnectionString, mappingSource)
		{
			OnCreated();
		}

		public AukcniSystemDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public AukcniSystemDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public AukcniSystemDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public AukcniSystemDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public System.Data.Linq.Table<adresa> adresas
		{
			get
			{
				return this.GetTable<adresa>();
			}
		}
		
		public System.Data.Linq.Table<vystavovatel_komentare> vystavovatel_komentares
		{
			get
			{
				return this.GetTable<vystavovatel_komentare>();
			}
		}
		
		public System.Data.Linq.Table<aukce> aukces
		{
			get
			{
				return this.GetTable<aukce>();
			}
		}
		
		public System.Data.Linq.Table<aukce_druh_doruceni> aukce_druh_dorucenis
		{
			get
			{
				return this.GetTable<aukce_druh_doruceni>();
			}
		}
		
		public System.Data.Linq.Table<aukce_typ_aukce> aukce_typ_aukces
		{
			get
			{
				return this.GetTable<aukce_typ_aukce>();
			}
		}
		
		public System.Data.Linq.Table<aukce_typy> aukce_typies
		{
			get
			{
				return this.GetTable<aukce_typy>();
			}
		}
		
		public System.Data.Linq.Table<doba_dodani> doba_dodanis
		{
			get
			{
				return this.GetTable<doba_dodani>();
			}
		}
		
		public System.Data.Linq.Table<druh_doruceni> druh_dorucenis
		{
			get
			{
				return this.GetTable<druh_doruceni>();
			}
		}
		
		public System.Data.Linq.Table<fotky_aukce> fotky_aukces
		{
			get
			{
				return this.GetTable<fotky_aukce>();
			}
		}
		
		public System.Data.Linq.Table<interni_zpravy> interni_zpravies
		{
			get
			{
				return this.GetTable<interni_zpravy>();
			}
		}
		
		public System.Data.Linq.Table<kategorie_aukce> kategorie_aukces
		{
			get
			{
				return this.GetTable<kategorie_aukce>();
			}
		}
		
		public System.Data.Linq.Table<prihozy_aukce> prihozy_aukces
		{
			get
			{
				return this.GetTable<prihozy_aukce>();
			}
		}
		
		public System.Data.Linq.Table<prijemce_interni_zpravy> prijemce_interni_zpravies
		{
			get
			{
				return this.GetTable<prijemce_interni_zpravy>();
			}
		}
		
		public System.Data.Linq.Table<role> roles
		{
			get
			{
				return this.GetTable<role>();
			}
		}
		
		public System.Data.Linq.Table<sledovani_aukci> sledovani_aukcis
		{
			get
			{
				return this.GetTable<sledovani_aukci>();
			}
		}
		
		public System.Data.Linq.Table<typ_aukce> typ_aukces
		{
			get
			{
				return this.GetTable<typ_aukce>();
			}
		}
		
		public System.Data.Linq.Table<typ_komentare> typ_komentares
		{
			get
			{
				return this.GetTable<typ_komentare>();
			}
		}
		
		public System.Data.Linq.Table<uziv_adresa> uziv_adresas
		{
			get
			{
				return this.GetTable<uziv_adresa>();
			}
		}
		
		public System.Data.Linq.Table<uzivatel> uzivatels
		{
			get
			{
				return this.GetTable<uzivatel>();
			}
		}
		
		public System.Data.Linq.Table<vyherce_komentare> vyherce_komentares
		{
			get
			{
				return this.GetTable<vyherce_komentare>();
			}
		}
		
		public System.Data.Linq.Table<KategorieAPodkategorie> KategorieAPodkategories
		{
			get
			{
				return this.GetTable<KategorieAPodkategorie>();
			}
		}
		
		public System.Data.Linq.Table<KomentareAukcePohled> KomentareAukcePohleds
		{
			get
			{
				return this.GetTable<KomentareAukcePohled>();
			}
		}
		
		public System.Data.Linq.Table<AukceProdanoPohled> AukceProdanoPohleds
		{
			get
			{
				return this.GetTable<AukceProdanoPohled>();
			}
		}
		
		public System.Data.Linq.Table<AukceZakoupenoPohled> AukceZakoupenoPohleds
		{
			get
			{
				return this.GetTable<AukceZakoupenoPohled>();
			}
		}
		
		public System.Data.Linq.Table<AdresaRoleUzivatel> AdresaRoleUzivatels
		{
			get
			{
				return this.GetTable<AdresaRoleUzivatel>();
			}
		}
		
		public System.Data.Linq.Table<AukceProKomentarePohled> AukceProKomentarePohleds
		{
			get
			{
				return this.GetTable<AukceProKomentarePohled>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.adresa")]
	public partial class adresa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_adresa;
		
		private string _ulice;
		
		private int _cislo_domu;
		
		private string _mesto;
		
		private int _psc;
		
		private EntitySet<uziv_adresa> _uziv_adresas;

		partial void OnCreated();
		partial void Onid_adresaChanging(long value);
		partial void Onid_adresaChanged();
		partial void OnuliceChanging(string value);
		partial void OnuliceChanged();
		partial void Oncislo_domuChanging(int value);
		partial void Oncislo_domuChanged();
		partial void OnmestoChanging(string value);
		partial void OnmestoChanged();
		partial void OnpscChanging(int value);
		partial void OnpscChanged();

    public adresa()
		{
			this._uziv_adresas = new EntitySet<uziv_adresa>(new Action<uziv_adresa>(this.attach_uziv_adresas), new Action<uziv_adresa>(this.detach_uziv_adresas));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_adresa", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id_adresa
		{
			get
			{
				return this._id_adresa;
			}
			set
			{
				if ((this._id_adresa != value))
				{
					this.Onid_adresaChanging(value);
					this.SendPropertyChanging();
					this._id_adresa = value;
					this.SendPropertyChanged("id_adresa");
					this.Onid_adresaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ulice", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ulice
		{
			get
			{
				return this._ulice;
			}
			set
			{
				if ((this._ulice != value))
				{
					this.OnuliceChanging(value);
					this.SendPropertyChanging();
					this._ulice = value;
					this.SendPropertyChanged("ulice");
					this.OnuliceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cislo_domu", DbType="Int NOT NULL")]
		public int cislo_domu
		{
			get
			{
				return this._cislo_domu;
			}
			set
			{
				if ((this._cislo_domu != value))
				{
					this.Oncislo_domuChanging(value);
					this.SendPropertyChanging();
					this._cislo_domu = value;
					this.SendPropertyChanged("cislo_domu");
					this.Oncislo_domuChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mesto", DbType="NVarChar(70) NOT NULL", CanBeNull=false)]
		public string mesto
		{
			get
			{
				return this._mesto;
			}
			set
			{
				if ((this._mesto != value))
				{
					this.OnmestoChanging(value);
					this.SendPropertyChanging();
					this._mesto = value;
					this.SendPropertyChanged("mesto");
					this.OnmestoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psc", DbType="Int NOT NULL")]
		public int psc
		{
			get
			{
				return this._psc;
			}
			set
			{
				if ((this._psc != value))
				{
					this.OnpscChanging(value);
					this.SendPropertyChanging();
					this._psc = value;
					this.SendPropertyChanged("psc");
					this.OnpscChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adresa_uziv_adresa", Storage="_uziv_adresas", ThisKey="id_adresa", OtherKey="id_adresa")]
		public EntitySet<uziv_adresa> uziv_adresas
		{
			get
			{
				return this._uziv_adresas;
			}
			set
			{
				this._uziv_adresas.Assign(value);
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
		
		private void attach_uziv_adresas(uziv_adresa entity)
		{
			this.SendPropertyChanging();
			entity.adresa = this;
		}
		
		private void detach_uziv_adresas(uziv_adresa entity)
		{
			this.SendPropertyChanging();
			entity.adresa = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vystavovatel_komentare")]
	public partial class vystavovatel_komentare : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_aukce;
		
		private int _id_typ_komentare;
		
		private string _text_komentare;
		
		private System.DateTime _datum_pridani;
		
		private EntityRef<aukce> _aukce;
		
		private EntityRef<typ_komentare> _typ_komentare;

		partial void OnCreated();
		partial void Onid_aukceChanging(long value);
		partial void Onid_aukceChanged();
		partial void Onid_typ_komentareChanging(int value);
		partial void Onid_typ_komentareChanged();
		partial void Ontext_komentareChanging(string value);
		partial void Ontext_komentareChanged();
		partial void Ondatum_pridaniChanging(System.DateTime value);
		partial void Ondatum_pridaniChanged();

    public vystavovatel_komentare()
		{
			this._aukce = default(EntityRef<aukce>);
			this._typ_komentare = default(EntityRef<typ_komentare>);
			OnCreated();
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
					this.Onid_aukceChanging(value);
					this.SendPropertyChanging();
					this._id_aukce = value;
					this.SendPropertyChanged("id_aukce");
					this.Onid_aukceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_typ_komentare", DbType="Int NOT NULL")]
		public int id_typ_komentare
		{
			get
			{
				return this._id_typ_komentare;
			}
			set
			{
				if ((this._id_typ_komentare != value))
				{
					if (this._typ_komentare.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_typ_komentareChanging(value);
					this.SendPropertyChanging();
					this._id_typ_komentare = value;
					this.SendPropertyChanged("id_typ_komentare");
					this.Onid_typ_komentareChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_text_komentare", DbType="NVarChar(300) NOT NULL", CanBeNull=false)]
		public string text_komentare
		{
			get
			{
				return this._text_komentare;
			}
			set
			{
				if ((this._text_komentare != value))
				{
					this.Ontext_komentareChanging(value);
					this.SendPropertyChanging();
					this._text_komentare = value;
					this.SendPropertyChanged("text_komentare");
					this.Ontext_komentareChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_pridani", DbType="DateTime NOT NULL")]
		public System.DateTime datum_pridani
		{
			get
			{
				return this._datum_pridani;
			}
			set
			{
				if ((this._datum_pridani != value))
				{
					this.Ondatum_pridaniChanging(value);
					this.SendPropertyChanging();
					this._datum_pridani = value;
					this.SendPropertyChanged("datum_pridani");
					this.Ondatum_pridaniChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="aukce_vystavovatel_komentare", Storage="_aukce", ThisKey="id_aukce", OtherKey="id_aukce", IsForeignKey=true)]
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
						previousValue.vystavovatel_komentare = null;
					}
					this._aukce.Entity = value;
					if ((value != null))
					{
						value.vystavovatel_komentare = this;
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="typ_komentare_vystavovatel_komentare", Storage="_typ_komentare", ThisKey="id_typ_komentare", OtherKey="id_typ_komentare", IsForeignKey=true)]
		public typ_komentare typ_komentare
		{
			get
			{
				return this._typ_komentare.Entity;
			}
			set
			{
				typ_komentare previousValue = this._typ_komentare.Entity;
				if (((previousValue != value) 
							|| (this._typ_komentare.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._typ_komentare.Entity = null;
						previousValue.vystavovatel_komentares.Remove(this);
					}
					this._typ_komentare.Entity = value;
					if ((value != null))
					{
						value.vystavovatel_komentares.Add(this);
						this._id_typ_komentare = value.id_typ_komentare;
					}
					else
					{
						this._id_typ_komentare = default(int);
					}
					this.SendPropertyChanged("typ_komentare");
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
