namespace AukcniSystem.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.typ_komentare")]
	public class typ_komentare : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_typ_komentare;
		
		private string _nazev_typu_komentare;
		
		private string _popis_typu_komentare;
		
		private EntitySet<vystavovatel_komentare> _vystavovatel_komentares;
		
		private EntitySet<vyherce_komentare> _vyherce_komentares;
		
		public typ_komentare()
		{
			this._vystavovatel_komentares = new EntitySet<vystavovatel_komentare>(new Action<vystavovatel_komentare>(this.attach_vystavovatel_komentares), new Action<vystavovatel_komentare>(this.detach_vystavovatel_komentares));
			this._vyherce_komentares = new EntitySet<vyherce_komentare>(new Action<vyherce_komentare>(this.attach_vyherce_komentares), new Action<vyherce_komentare>(this.detach_vyherce_komentares));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_typ_komentare", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._id_typ_komentare = value;
					this.SendPropertyChanged("id_typ_komentare");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nazev_typu_komentare", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._nazev_typu_komentare = value;
					this.SendPropertyChanged("nazev_typu_komentare");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_popis_typu_komentare", DbType="NVarChar(300) NOT NULL", CanBeNull=false)]
		public string popis_typu_komentare
		{
			get
			{
				return this._popis_typu_komentare;
			}
			set
			{
				if ((this._popis_typu_komentare != value))
				{
					this.SendPropertyChanging();
					this._popis_typu_komentare = value;
					this.SendPropertyChanged("popis_typu_komentare");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="typ_komentare_vystavovatel_komentare", Storage="_vystavovatel_komentares", ThisKey="id_typ_komentare", OtherKey="id_typ_komentare")]
		public EntitySet<vystavovatel_komentare> vystavovatel_komentares
		{
			get
			{
				return this._vystavovatel_komentares;
			}
			set
			{
				this._vystavovatel_komentares.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="typ_komentare_vyherce_komentare", Storage="_vyherce_komentares", ThisKey="id_typ_komentare", OtherKey="id_typ_komentare")]
		public EntitySet<vyherce_komentare> vyherce_komentares
		{
			get
			{
				return this._vyherce_komentares;
			}
			set
			{
				this._vyherce_komentares.Assign(value);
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
		
		private void attach_vystavovatel_komentares(vystavovatel_komentare entity)
		{
			this.SendPropertyChanging();
			entity.typ_komentare = this;
		}
		
		private void detach_vystavovatel_komentares(vystavovatel_komentare entity)
		{
			this.SendPropertyChanging();
			entity.typ_komentare = null;
		}
		
		private void attach_vyherce_komentares(vyherce_komentare entity)
		{
			this.SendPropertyChanging();
			entity.typ_komentare = this;
		}
		
		private void detach_vyherce_komentares(vyherce_komentare entity)
		{
			this.SendPropertyChanging();
			entity.typ_komentare = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.uziv_adresa")]
	public class uziv_adresa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_uzivatele;
		
		private long _id_adresa;
		
		private EntityRef<adresa> _adresa;
		
		private EntityRef<uzivatel> _uzivatel;
		
		public uziv_adresa()
		{
			this._adresa = default(EntityRef<adresa>);
			this._uzivatel = default(EntityRef<uzivatel>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_uzivatele", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._id_uzivatele = value;
					this.SendPropertyChanged("id_uzivatele");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_adresa", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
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
					if (this._adresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_adresa = value;
					this.SendPropertyChanged("id_adresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adresa_uziv_adresa", Storage="_adresa", ThisKey="id_adresa", OtherKey="id_adresa", IsForeignKey=true)]
		public adresa adresa
		{
			get
			{
				return this._adresa.Entity;
			}
			set
			{
				adresa previousValue = this._adresa.Entity;
				if (((previousValue != value) 
							|| (this._adresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._adresa.Entity = null;
						previousValue.uziv_adresas.Remove(this);
					}
					this._adresa.Entity = value;
					if ((value != null))
					{
						value.uziv_adresas.Add(this);
						this._id_adresa = value.id_adresa;
					}
					else
					{
						this._id_adresa = default(long);
					}
					this.SendPropertyChanged("adresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="uzivatel_uziv_adresa", Storage="_uzivatel", ThisKey="id_uzivatele", OtherKey="id_uzivatele", IsForeignKey=true)]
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
						previousValue.uziv_adresas.Remove(this);
					}
					this._uzivatel.Entity = value;
					if ((value != null))
					{
						value.uziv_adresas.Add(this);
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.uzivatel")]
	public class uzivatel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_uzivatele;
		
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
		
		private int _id_role;
		
		private string _heslo;
		
		private EntitySet<aukce> _aukces;
		
		private EntitySet<interni_zpravy> _interni_zpravies;
		
		private EntitySet<prihozy_aukce> _prihozy_aukces;
		
		private EntitySet<prijemce_interni_zpravy> _prijemce_interni_zpravies;
		
		private EntitySet<sledovani_aukci> _sledovani_aukcis;
		
		private EntitySet<uziv_adresa> _uziv_adresas;
		
		private EntityRef<role> _role;
		
		public uzivatel()
		{
			this._aukces = new EntitySet<aukce>(new Action<aukce>(this.attach_aukces), new Action<aukce>(this.detach_aukces));
			this._interni_zpravies = new EntitySet<interni_zpravy>(new Action<interni_zpravy>(this.attach_interni_zpravies), new Action<interni_zpravy>(this.detach_interni_zpravies));
			this._prihozy_aukces = new EntitySet<prihozy_aukce>(new Action<prihozy_aukce>(this.attach_prihozy_aukces), new Action<prihozy_aukce>(this.detach_prihozy_aukces));
			this._prijemce_interni_zpravies = new EntitySet<prijemce_interni_zpravy>(new Action<prijemce_interni_zpravy>(this.attach_prijemce_interni_zpravies), new Action<prijemce_interni_zpravy>(this.detach_prijemce_interni_zpravies));
			this._sledovani_aukcis = new EntitySet<sledovani_aukci>(new Action<sledovani_aukci>(this.attach_sledovani_aukcis), new Action<sledovani_aukci>(this.detach_sledovani_aukcis));
			this._uziv_adresas = new EntitySet<uziv_adresa>(new Action<uziv_adresa>(this.attach_uziv_adresas), new Action<uziv_adresa>(this.detach_uziv_adresas));
			this._role = default(EntityRef<role>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_uzivatele", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._id_uzivatele = value;
					this.SendPropertyChanged("id_uzivatele");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nick", AutoSync=AutoSync.Always, DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._nick = value;
					this.SendPropertyChanged("nick");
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
					this.SendPropertyChanging();
					this._titul = value;
					this.SendPropertyChanged("titul");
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
					this.SendPropertyChanging();
					this._jmeno = value;
					this.SendPropertyChanged("jmeno");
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
					this.SendPropertyChanging();
					this._prijmeni = value;
					this.SendPropertyChanged("prijmeni");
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
					this.SendPropertyChanging();
					this._datum_narozeni = value;
					this.SendPropertyChanged("datum_narozeni");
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
					this.SendPropertyChanging();
					this._mail = value;
					this.SendPropertyChanged("mail");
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
					this.SendPropertyChanging();
					this._mobil = value;
					this.SendPropertyChanged("mobil");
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
					this.SendPropertyChanging();
					this._icq = value;
					this.SendPropertyChanged("icq");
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
					this.SendPropertyChanging();
					this._jabber = value;
					this.SendPropertyChanged("jabber");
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
					this.SendPropertyChanging();
					this._skype = value;
					this.SendPropertyChanged("skype");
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
					this.SendPropertyChanging();
					this._msn = value;
					this.SendPropertyChanged("msn");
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
					this.SendPropertyChanging();
					this._datum_registrace = value;
					this.SendPropertyChanged("datum_registrace");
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
					if (this._role.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_role = value;
					this.SendPropertyChanged("id_role");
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
					this.SendPropertyChanging();
					this._heslo = value;
					this.SendPropertyChanged("heslo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="uzivatel_aukce", Storage="_aukces", ThisKey="id_uzivatele", OtherKey="id_uzivatele")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="uzivatel_interni_zpravy", Storage="_interni_zpravies", ThisKey="id_uzivatele", OtherKey="id_uzivatele")]
		public EntitySet<interni_zpravy> interni_zpravies
		{
			get
			{
				return this._interni_zpravies;
			}
			set
			{
				this._interni_zpravies.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="uzivatel_prihozy_aukce", Storage="_prihozy_aukces", ThisKey="id_uzivatele", OtherKey="id_uzivatele")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="uzivatel_prijemce_interni_zpravy", Storage="_prijemce_interni_zpravies", ThisKey="id_uzivatele", OtherKey="id_prijemnce_uzivatel")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="uzivatel_sledovani_aukci", Storage="_sledovani_aukcis", ThisKey="id_uzivatele", OtherKey="id_uzivatele")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="uzivatel_uziv_adresa", Storage="_uziv_adresas", ThisKey="id_uzivatele", OtherKey="id_uzivatele")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="role_uzivatel", Storage="_role", ThisKey="id_role", OtherKey="id_role", IsForeignKey=true)]
		public role role
		{
			get
			{
				return this._role.Entity;
			}
			set
			{
				role previousValue = this._role.Entity;
				if (((previousValue != value) 
							|| (this._role.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._role.Entity = null;
						previousValue.uzivatels.Remove(this);
					}
					this._role.Entity = value;
					if ((value != null))
					{
						value.uzivatels.Add(this);
						this._id_role = value.id_role;
					}
					else
					{
						this._id_role = default(int);
					}
					this.SendPropertyChanged("role");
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
			entity.uzivatel = this;
		}
		
		private void detach_aukces(aukce entity)
		{
			this.SendPropertyChanging();
			entity.uzivatel = null;
		}
		
		private void attach_interni_zpravies(interni_zpravy entity)
		{
			this.SendPropertyChanging();
			entity.uzivatel = this;
		}
		
		private void detach_interni_zpravies(interni_zpravy entity)
		{
			this.SendPropertyChanging();
			entity.uzivatel = null;
		}
		
		private void attach_prihozy_aukces(prihozy_aukce entity)
		{
			this.SendPropertyChanging();
			entity.uzivatel = this;
		}
		
		private void detach_prihozy_aukces(prihozy_aukce entity)
		{
			this.SendPropertyChanging();
			entity.uzivatel = null;
		}
		
		private void attach_prijemce_interni_zpravies(prijemce_interni_zpravy entity)
		{
			this.SendPropertyChanging();
			entity.uzivatel = this;
		}
		
		private void detach_prijemce_interni_zpravies(prijemce_interni_zpravy entity)
		{
			this.SendPropertyChanging();
			entity.uzivatel = null;
		}
		
		private void attach_sledovani_aukcis(sledovani_aukci entity)
		{
			this.SendPropertyChanging();
			entity.uzivatel = this;
		}
		
		private void detach_sledovani_aukcis(sledovani_aukci entity)
		{
			this.SendPropertyChanging();
			entity.uzivatel = null;
		}
		
		private void attach_uziv_adresas(uziv_adresa entity)
		{
			this.SendPropertyChanging();
			entity.uzivatel = this;
		}
		
		private void detach_uziv_adresas(uziv_adresa entity)
		{
			this.SendPropertyChanging();
			entity.uzivatel = null;
		}
	}
}
#pragma warning restore 1591
