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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.aukce_druh_doruceni")]
	public partial class aukce_druh_doruceni : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_aukce;
		
		private int _id_druh_doruceni;
		
		private int _doruceni_cena;
		
		private EntityRef<aukce> _aukce;
		
		private EntityRef<druh_doruceni> _druh_doruceni;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_aukceChanging(long value);
    partial void Onid_aukceChanged();
    partial void Onid_druh_doruceniChanging(int value);
    partial void Onid_druh_doruceniChanged();
    partial void Ondoruceni_cenaChanging(int value);
    partial void Ondoruceni_cenaChanged();
    #endregion
		
		public aukce_druh_doruceni()
		{
			_aukce = default(EntityRef<aukce>);
			_druh_doruceni = default(EntityRef<druh_doruceni>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_druh_doruceni", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					if (this._druh_doruceni.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_druh_doruceniChanging(value);
					this.SendPropertyChanging();
					this._id_druh_doruceni = value;
					this.SendPropertyChanged("id_druh_doruceni");
					this.Onid_druh_doruceniChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_doruceni_cena")]
		public int doruceni_cena
		{
			get
			{
				return this._doruceni_cena;
			}
			set
			{
				if ((this._doruceni_cena != value))
				{
					this.Ondoruceni_cenaChanging(value);
					this.SendPropertyChanging();
					this._doruceni_cena = value;
					this.SendPropertyChanged("doruceni_cena");
					this.Ondoruceni_cenaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="aukce_aukce_druh_doruceni", Storage="_aukce", ThisKey="id_aukce", OtherKey="id_aukce", IsForeignKey=true)]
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
						previousValue.aukce_druh_dorucenis.Remove(this);
					}
					this._aukce.Entity = value;
					if ((value != null))
					{
						value.aukce_druh_dorucenis.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="druh_doruceni_aukce_druh_doruceni", Storage="_druh_doruceni", ThisKey="id_druh_doruceni", OtherKey="id_druh_doruceni", IsForeignKey=true)]
		public druh_doruceni druh_doruceni
		{
			get
			{
				return this._druh_doruceni.Entity;
			}
			set
			{
				druh_doruceni previousValue = this._druh_doruceni.Entity;
				if (((previousValue != value) 
							|| (this._druh_doruceni.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._druh_doruceni.Entity = null;
						previousValue.aukce_druh_dorucenis.Remove(this);
					}
					this._druh_doruceni.Entity = value;
					if ((value != null))
					{
						value.aukce_druh_dorucenis.Add(this);
						this._id_druh_doruceni = value.id_druh_doruceni;
					}
					else
					{
						this._id_druh_doruceni = default(int);
					}
					this.SendPropertyChanged("druh_doruceni");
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
