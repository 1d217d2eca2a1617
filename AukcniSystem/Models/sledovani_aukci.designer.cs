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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sledovani_aukci")]
	public class sledovani_aukci : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_uzivatele;
		
		private long _id_aukce;
		
		private System.Nullable<System.DateTime> _zaslat_zpravu;
		
		private EntityRef<aukce> _aukce;
		
		private EntityRef<uzivatel> _uzivatel;
		
		public sledovani_aukci()
		{
			this._aukce = default(EntityRef<aukce>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zaslat_zpravu", DbType="DateTime")]
		public System.Nullable<System.DateTime> zaslat_zpravu
		{
			get
			{
				return this._zaslat_zpravu;
			}
			set
			{
				if ((this._zaslat_zpravu != value))
				{
					this.SendPropertyChanging();
					this._zaslat_zpravu = value;
					this.SendPropertyChanged("zaslat_zpravu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="aukce_sledovani_aukci", Storage="_aukce", ThisKey="id_aukce", OtherKey="id_aukce", IsForeignKey=true)]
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
						previousValue.sledovani_aukcis.Remove(this);
					}
					this._aukce.Entity = value;
					if ((value != null))
					{
						value.sledovani_aukcis.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="uzivatel_sledovani_aukci", Storage="_uzivatel", ThisKey="id_uzivatele", OtherKey="id_uzivatele", IsForeignKey=true)]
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
						previousValue.sledovani_aukcis.Remove(this);
					}
					this._uzivatel.Entity = value;
					if ((value != null))
					{
						value.sledovani_aukcis.Add(this);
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
