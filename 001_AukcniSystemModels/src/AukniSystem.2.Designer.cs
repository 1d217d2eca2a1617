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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vyherce_komentare")]
	public class vyherce_komentare : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_typ_komentare;
		
		private string _text_komentare;
		
		private System.DateTime _datum_pridani;
		
		private long _id_prihozu;
		
		private EntityRef<prihozy_aukce> _prihozy_aukce;
		
		private EntityRef<typ_komentare> _typ_komentare;

		public vyherce_komentare()
		{
			this._prihozy_aukce = default(EntityRef<prihozy_aukce>);
			this._typ_komentare = default(EntityRef<typ_komentare>);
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
					this.SendPropertyChanging();
					this._id_typ_komentare = value;
					this.SendPropertyChanged("id_typ_komentare");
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
					this.SendPropertyChanging();
					this._text_komentare = value;
					this.SendPropertyChanged("text_komentare");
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
					this.SendPropertyChanging();
					this._datum_pridani = value;
					this.SendPropertyChanged("datum_pridani");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prihozu", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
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
					if (this._prihozy_aukce.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_prihozu = value;
					this.SendPropertyChanged("id_prihozu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="prihozy_aukce_vyherce_komentare", Storage="_prihozy_aukce", ThisKey="id_prihozu", OtherKey="id_prihozu", IsForeignKey=true)]
		public prihozy_aukce prihozy_aukce
		{
			get
			{
				return this._prihozy_aukce.Entity;
			}
			set
			{
				prihozy_aukce previousValue = this._prihozy_aukce.Entity;
				if (((previousValue != value) 
							|| (this._prihozy_aukce.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._prihozy_aukce.Entity = null;
						previousValue.vyherce_komentare = null;
					}
					this._prihozy_aukce.Entity = value;
					if ((value != null))
					{
						value.vyherce_komentare = this;
						this._id_prihozu = value.id_prihozu;
					}
					else
					{
						this._id_prihozu = default(long);
					}
					this.SendPropertyChanged("prihozy_aukce");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="typ_komentare_vyherce_komentare", Storage="_typ_komentare", ThisKey="id_typ_komentare", OtherKey="id_typ_komentare", IsForeignKey=true)]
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
						previousValue.vyherce_komentares.Remove(this);
					}
					this._typ_komentare.Entity = value;
					if ((value != null))
					{
						value.vyherce_komentares.Add(this);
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KategorieAPodkategorie")]
	public class KategorieAPodkategorie
	{
		private long _id_kategorie_aukce;
		
		private string _nazev;
		
		private System.Nullable<long> _id_pod_kategorie;
		
		private System.Nullable<long> _id_kategorie_aukceB;
		
		private string _nazevB;
		
		private System.Nullable<long> _id_pod_kategorieB;

		public KategorieAPodkategorie()
		{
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
					this._id_kategorie_aukce = value;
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
					this._nazev = value;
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
					this._id_pod_kategorie = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_kategorie_aukceB", DbType="BigInt")]
		public System.Nullable<long> id_kategorie_aukceB
		{
			get
			{
				return this._id_kategorie_aukceB;
			}
			set
			{
				if ((this._id_kategorie_aukceB != value))
				{
					this._id_kategorie_aukceB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nazevB", DbType="NVarChar(150)")]
		public string nazevB
		{
			get
			{
				return this._nazevB;
			}
			set
			{
				if ((this._nazevB != value))
				{
					this._nazevB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_pod_kategorieB", DbType="BigInt")]
		public System.Nullable<long> id_pod_kategorieB
		{
			get
			{
				return this._id_pod_kategorieB;
			}
			set
			{
				if ((this._id_pod_kategorieB != value))
				{
					this._id_pod_kategorieB = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KomentareAukcePohled")]
	public class KomentareAukcePohled
	{
		private System.Nullable<long> _id_uzivatele_vyherce;
		
		private string _vyherce_komentar;
		
		private string _nazev_typu_komentare;
		
		private string _vystavovatel_komentar;
		
		private string _typ_komentare_vystavovatel;
		
		private System.Nullable<long> _id_aukce_vystavovatel;
		
		private System.Nullable<long> _id_aukce_vyherce;
		
		private long _id_uzivatele_vystavovatel;

		public KomentareAukcePohled()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_uzivatele_vyherce", DbType="BigInt")]
		public System.Nullable<long> id_uzivatele_vyherce
		{
			get
			{
				return this._id_uzivatele_vyherce;
			}
			set
			{
				if ((this._id_uzivatele_vyherce != value))
				{
					this._id_uzivatele_vyherce = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vyherce_komentar", DbType="NVarChar(300)")]
		public string vyherce_komentar
		{
			get
			{
				return this._vyherce_komentar;
			}
			set
			{
				if ((this._vyherce_komentar != value))
				{
					this._vyherce_komentar = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nazev_typu_komentare", DbType="NVarChar(50)")]
		public string nazev_typu_komentare
		{
			get
			{
				return this._nazev_typu_komentare;
			}
			set
			{
				if ((this._nazev_typu_komentare != value))
				{
					this._nazev_typu_komentare = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vystavovatel_komentar", DbType="NVarChar(300)")]
		public string vystavovatel_komentar
		{
			get
			{
				return this._vystavovatel_komentar;
			}
			set
			{
				if ((this._vystavovatel_komentar != value))
				{
					this._vystavovatel_komentar = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typ_komentare_vystavovatel", DbType="NVarChar(50)")]
		public string typ_komentare_vystavovatel
		{
			get
			{
				return this._typ_komentare_vystavovatel;
			}
			set
			{
				if ((this._typ_komentare_vystavovatel != value))
				{
					this._typ_komentare_vystavovatel = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_aukce_vystavovatel", DbType="BigInt")]
		public System.Nullable<long> id_aukce_vystavovatel
		{
			get
			{
				return this._id_aukce_vystavovatel;
			}
			set
			{
				if ((this._id_aukce_vystavovatel != value))
				{
					this._id_aukce_vystavovatel = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_aukce_vyherce", DbType="BigInt")]
		public System.Nullable<long> id_aukce_vyherce
		{
			get
			{
				return this._id_aukce_vyherce;
			}
			set
			{
				if ((this._id_aukce_vyherce != value))
				{
					this._id_aukce_vyherce = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_uzivatele_vystavovatel", DbType="BigInt NOT NULL")]
		public long id_uzivatele_vystavovatel
		{
			get
			{
				return this._id_uzivatele_vystavovatel;
			}
			set
			{
				if ((this._id_uzivatele_vystavovatel != value))
				{
					this._id_uzivatele_vystavovatel = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AukceProdanoPohled")]
	public class AukceProdanoPohled
	{
		private long _id_aukce;
		
		private string _titulek_aukce;
		
		private long _pocatecni_cena;
		
		private System.Nullable<long> _vedouci_cena;
		
		private int _pocet_kusu;
		
		private System.Nullable<System.DateTime> _datum_posledniho_prihozu;
		
		private long _id_vystavovatele;
		
		private System.DateTime _datum_konec;

		public AukceProdanoPohled()
		{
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
					this._id_aukce = value;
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
					this._titulek_aukce = value;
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
					this._pocatecni_cena = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vedouci_cena", DbType="BigInt")]
		public System.Nullable<long> vedouci_cena
		{
			get
			{
				return this._vedouci_cena;
			}
			set
			{
				if ((this._vedouci_cena != value))
				{
					this._vedouci_cena = value;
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
					this._pocet_kusu = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_posledniho_prihozu", DbType="DateTime")]
		public System.Nullable<System.DateTime> datum_posledniho_prihozu
		{
			get
			{
				return this._datum_posledniho_prihozu;
			}
			set
			{
				if ((this._datum_posledniho_prihozu != value))
				{
					this._datum_posledniho_prihozu = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_vystavovatele", DbType="BigInt NOT NULL")]
		public long id_vystavovatele
		{
			get
			{
				return this._id_vystavovatele;
			}
			set
			{
				if ((this._id_vystavovatele != value))
				{
					this._id_vystavovatele = value;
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
					this._datum_konec = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AukceZakoupenoPohled")]
	public class AukceZakoupenoPohled
	{
		private long _id_aukce;
		
		private string _titulek_aukce;
		
		private long _pocatecni_cena;
		
		private int _pocet_kusu;
		
		private System.DateTime _datum_konec;
		
		private long _prihazovatel;
		
		private long _cena_po_prihozu;
		
		private System.DateTime _datum_prihozu;

		public AukceZakoupenoPohled()
		{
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
					this._id_aukce = value;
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
					this._titulek_aukce = value;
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
					this._pocatecni_cena = value;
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
					this._pocet_kusu = value;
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
					this._datum_konec = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prihazovatel", DbType="BigInt NOT NULL")]
		public long prihazovatel
		{
			get
			{
				return this._prihazovatel;
			}
			set
			{
				if ((this._prihazovatel != value))
				{
					this._prihazovatel = value;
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
					this._cena_po_prihozu = value;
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
					this._datum_prihozu = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AdresaRoleUzivatel")]
	public class AdresaRoleUzivatel
	{
		private string _nazev_role;
		
		private string _ulice;
		
		private string _mesto;
		
		private int _cislo_domu;
		
		private int _psc;
		
		private string _nick;
		
		private string _titul;
		
		private string _jmeno;
		
		private string _prijmeni;
		
		private System.DateTime _datum_narozeni;
		
		private string _mail;
		
		private string _mobil;
		
		private string _icq;
		
		private string _jabber;
		
		private string _skype;
		
		private string _msn;
		
		private System.DateTime _datum_registrace;
		
		private long _id_uzivatele;
		
		private int _id_role;
		
		private long _id_adresa;
		
		private string _heslo;

		public AdresaRoleUzivatel()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nazev_role", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string nazev_role
		{
			get
			{
				return this._nazev_role;
			}
			set
			{
				if ((this._nazev_role != value))
				{
					this._nazev_role = value;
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
					this._ulice = value;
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
					this._mesto = value;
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
					this._cislo_domu = value;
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
					this._psc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nick", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
		public string nick
		{
			get
			{
				return this._nick;
			}
			set
			{
				if ((this._nick != value))
				{
					this._nick = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_titul", DbType="NChar(10)")]
		public string titul
		{
			get
			{
				return this._titul;
			}
			set
			{
				if ((this._titul != value))
				{
					this._titul = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jmeno", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
		public string jmeno
		{
			get
			{
				return this._jmeno;
			}
			set
			{
				if ((this._jmeno != value))
				{
					this._jmeno = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prijmeni", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
		public string prijmeni
		{
			get
			{
				return this._prijmeni;
			}
			set
			{
				if ((this._prijmeni != value))
				{
					this._prijmeni = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_narozeni", DbType="DateTime NOT NULL")]
		public System.DateTime datum_narozeni
		{
			get
			{
				return this._datum_narozeni;
			}
			set
			{
				if ((this._datum_narozeni != value))
				{
					this._datum_narozeni = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mail", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string mail
		{
			get
			{
				return this._mail;
			}
			set
			{
				if ((this._mail != value))
				{
					this._mail = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mobil", DbType="NVarChar(9)")]
		public string mobil
		{
			get
			{
				return this._mobil;
			}
			set
			{
				if ((this._mobil != value))
				{
					this._mobil = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_icq", DbType="NVarChar(30)")]
		public string icq
		{
			get
			{
				return this._icq;
			}
			set
			{
				if ((this._icq != value))
				{
					this._icq = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jabber", DbType="NVarChar(50)")]
		public string jabber
		{
			get
			{
				return this._jabber;
			}
			set
			{
				if ((this._jabber != value))
				{
					this._jabber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_skype", DbType="NVarChar(50)")]
		public string skype
		{
			get
			{
				return this._skype;
			}
			set
			{
				if ((this._skype != value))
				{
					this._skype = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_msn", DbType="NVarChar(100)")]
		public string msn
		{
			get
			{
				return this._msn;
			}
			set
			{
				if ((this._msn != value))
				{
					this._msn = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_registrace", DbType="DateTime NOT NULL")]
		public System.DateTime datum_registrace
		{
			get
			{
				return this._datum_registrace;
			}
			set
			{
				if ((this._datum_registrace != value))
				{
					this._datum_registrace = value;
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
					this._id_uzivatele = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_role", DbType="Int NOT NULL")]
		public int id_role
		{
			get
			{
				return this._id_role;
			}
			set
			{
				if ((this._id_role != value))
				{
					this._id_role = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_adresa", DbType="BigInt NOT NULL")]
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
					this._id_adresa = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_heslo", DbType="NVarChar(400)")]
		public string heslo
		{
			get
			{
				return this._heslo;
			}
			set
			{
				if ((this._heslo != value))
				{
					this._heslo = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
