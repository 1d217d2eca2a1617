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
}
#pragma warning restore 1591
