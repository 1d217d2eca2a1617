namespace AukcniSystem.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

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
