#pragma warning disable 1591

namespace AukcniSystem.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.typ_aukce")]
	public partial class typ_aukce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_typ_aukce;
		
		private string _typ_aukce_nazev;
		
		private string _typ_aukce_popis;
		
		private EntitySet<aukce_typ_aukce> _aukce_typ_aukces;
		
		private EntitySet<aukce_typy> _aukce_typies;
		
		#region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onid_typ_aukceChanging(int value);
    partial void Onid_typ_aukceChanged();
    partial void Ontyp_aukce_nazevChanging(string value);
    partial void Ontyp_aukce_nazevChanged();
    partial void Ontyp_aukce_popisChanging(string value);
    partial void Ontyp_aukce_popisChanged();
    #endregion
		
		public typ_aukce()
		{
			this._aukce_typ_aukces = new EntitySet<aukce_typ_aukce>(new Action<aukce_typ_aukce>(this.attach_aukce_typ_aukces), new Action<aukce_typ_aukce>(this.detach_aukce_typ_aukces));
			this._aukce_typies = new EntitySet<aukce_typy>(new Action<aukce_typy>(this.attach_aukce_typies), new Action<aukce_typy>(this.detach_aukce_typies));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_typ_aukce", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.Onid_typ_aukceChanging(value);
					this.SendPropertyChanging();
					this._id_typ_aukce = value;
					this.SendPropertyChanged("id_typ_aukce");
					this.Onid_typ_aukceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typ_aukce_nazev", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string typ_aukce_nazev
		{
			get
			{
				return this._typ_aukce_nazev;
			}
			set
			{
				if ((this._typ_aukce_nazev != value))
				{
					this.Ontyp_aukce_nazevChanging(value);
					this.SendPropertyChanging();
					this._typ_aukce_nazev = value;
					this.SendPropertyChanged("typ_aukce_nazev");
					this.Ontyp_aukce_nazevChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typ_aukce_popis", DbType="NVarChar(200)")]
		public string typ_aukce_popis
		{
			get
			{
				return this._typ_aukce_popis;
			}
			set
			{
				if ((this._typ_aukce_popis != value))
				{
					this.Ontyp_aukce_popisChanging(value);
					this.SendPropertyChanging();
					this._typ_aukce_popis = value;
					this.SendPropertyChanged("typ_aukce_popis");
					this.Ontyp_aukce_popisChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="typ_aukce_aukce_typ_aukce", Storage="_aukce_typ_aukces", ThisKey="id_typ_aukce", OtherKey="id_typ_aukce")]
		public EntitySet<aukce_typ_aukce> aukce_typ_aukces
		{
			get
			{
				return this._aukce_typ_aukces;
			}
			set
			{
				this._aukce_typ_aukces.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="typ_aukce_aukce_typy", Storage="_aukce_typies", ThisKey="id_typ_aukce", OtherKey="id_typ_aukce")]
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
		
		private void attach_aukce_typ_aukces(aukce_typ_aukce entity)
		{
			this.SendPropertyChanging();
			entity.typ_aukce = this;
		}
		
		private void detach_aukce_typ_aukces(aukce_typ_aukce entity)
		{
			this.SendPropertyChanging();
			entity.typ_aukce = null;
		}
		
		private void attach_aukce_typies(aukce_typy entity)
		{
			this.SendPropertyChanging();
			entity.typ_aukce = this;
		}
		
		private void detach_aukce_typies(aukce_typy entity)
		{
			this.SendPropertyChanging();
			entity.typ_aukce = null;
		}

		public bool IsValid
        {
            get { return GetRuleViolations().Count() == 0; }
        }

        public IEnumerable<RuleViolation> GetRuleViolations()
        {
            if (String.IsNullOrEmpty(typ_aukce_nazev))
                yield return new RuleViolation("Kolonka název typu je povinná!", "typ_aukce_nazev");

            yield break;
        }

        private void OnValidate(ChangeAction action)
        {
            if (!IsValid)
                throw new ApplicationException("Uložení se nepodařilo kvůli nedodržení business pravidel");
        }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.typ_komentare")]
	public partial class typ_komentare : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_typ_komentare;
		
		private string _nazev_typu_komentare;
		
		private string _popis_typu_komentare;
		
		private EntitySet<vystavovatel_komentare> _vystavovatel_komentares;
		
		private EntitySet<vyherce_komentare> _vyherce_komentares;
		
		#region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onid_typ_komentareChanging(int value);
    partial void Onid_typ_komentareChanged();
    partial void Onnazev_typu_komentareChanging(string value);
    partial void Onnazev_typu_komentareChanged();
    partial void Onpopis_typu_komentareChanging(string value);
    partial void Onpopis_typu_komentareChanged();
    #endregion
		
		public typ_komentare()
		{
			this._vystavovatel_komentares = new EntitySet<vystavovatel_komentare>(new Action<vystavovatel_komentare>(this.attach_vystavovatel_komentares), new Action<vystavovatel_komentare>(this.detach_vystavovatel_komentares));
			this._vyherce_komentares = new EntitySet<vyherce_komentare>(new Action<vyherce_komentare>(this.attach_vyherce_komentares), new Action<vyherce_komentare>(this.detach_vyherce_komentares));
			OnCreated();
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
					this.Onid_typ_komentareChanging(value);
					this.SendPropertyChanging();
					this._id_typ_komentare = value;
					this.SendPropertyChanged("id_typ_komentare");
					this.Onid_typ_komentareChanged();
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
					this.Onnazev_typu_komentareChanging(value);
					this.SendPropertyChanging();
					this._nazev_typu_komentare = value;
					this.SendPropertyChanged("nazev_typu_komentare");
					this.Onnazev_typu_komentareChanged();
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
					this.Onpopis_typu_komentareChanging(value);
					this.SendPropertyChanging();
					this._popis_typu_komentare = value;
					this.SendPropertyChanged("popis_typu_komentare");
					this.Onpopis_typu_komentareChanged();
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

		public bool IsValid
        {
            get { return GetRuleViolations().Count() == 0; }
        }

        public IEnumerable<RuleViolation> GetRuleViolations()
        {
            if (String.IsNullOrEmpty(nazev_typu_komentare))
                yield return new RuleViolation("Kolonka název komentáře je povinný!", "nazev_typu_komentare");
            if (String.IsNullOrEmpty(popis_typu_komentare))
                yield return new RuleViolation("Kolonka popis komentáže je povinný!", "popis_typu_komentare");

            yield break;
        }

        private void OnValidate(ChangeAction action)
        {
            if (!IsValid)
                throw new ApplicationException("Uložení se nepodařilo kvůli nedodržení business pravidel");
        }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.uziv_adresa")]
	public partial class uziv_adresa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_uzivatele;
		
		private long _id_adresa;
		
		private EntityRef<adresa> _adresa;
		
		private EntityRef<uzivatel> _uzivatel;
		
		#region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onid_uzivateleChanging(long value);
    partial void Onid_uzivateleChanged();
    partial void Onid_adresaChanging(long value);
    partial void Onid_adresaChanged();
    #endregion
		
		public uziv_adresa()
		{
			this._adresa = default(EntityRef<adresa>);
			this._uzivatel = default(EntityRef<uzivatel>);
			OnCreated();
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
					this.Onid_uzivateleChanging(value);
					this.SendPropertyChanging();
					this._id_uzivatele = value;
					this.SendPropertyChanged("id_uzivatele");
					this.Onid_uzivateleChanged();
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
					this.Onid_adresaChanging(value);
					this.SendPropertyChanging();
					this._id_adresa = value;
					this.SendPropertyChanged("id_adresa");
					this.Onid_adresaChanged();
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
}
#pragma warning restore 1591
