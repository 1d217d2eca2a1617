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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.prijemce_interni_zpravy")]
	public class prijemce_interni_zpravy : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_interni_zpravy;
		
		private long _id_prijemnce_uzivatel;
		
		private string _precteno;
		
		private EntityRef<interni_zpravy> _interni_zpravy;
		
		private EntityRef<uzivatel> _uzivatel;
		
		public prijemce_interni_zpravy()
		{
			this._interni_zpravy = default(EntityRef<interni_zpravy>);
			this._uzivatel = default(EntityRef<uzivatel>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_interni_zpravy", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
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
					if (this._interni_zpravy.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_interni_zpravy = value;
					this.SendPropertyChanged("id_interni_zpravy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prijemnce_uzivatel", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long id_prijemnce_uzivatel
		{
			get
			{
				return this._id_prijemnce_uzivatel;
			}
			set
			{
				if ((this._id_prijemnce_uzivatel != value))
				{
					if (this._uzivatel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_prijemnce_uzivatel = value;
					this.SendPropertyChanged("id_prijemnce_uzivatel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_precteno", CanBeNull=false)]
		public string precteno
		{
			get
			{
				return this._precteno;
			}
			set
			{
				if ((this._precteno != value))
				{
					this.SendPropertyChanging();
					this._precteno = value;
					this.SendPropertyChanged("precteno");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="interni_zpravy_prijemce_interni_zpravy", Storage="_interni_zpravy", ThisKey="id_interni_zpravy", OtherKey="id_interni_zpravy", IsForeignKey=true)]
		public interni_zpravy interni_zpravy
		{
			get
			{
				return this._interni_zpravy.Entity;
			}
			set
			{
				interni_zpravy previousValue = this._interni_zpravy.Entity;
				if (((previousValue != value) 
							|| (this._interni_zpravy.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._interni_zpravy.Entity = null;
						previousValue.prijemce_interni_zpravies.Remove(this);
					}
					this._interni_zpravy.Entity = value;
					if ((value != null))
					{
						value.prijemce_interni_zpravies.Add(this);
						this._id_interni_zpravy = value.id_interni_zpravy;
					}
					else
					{
						this._id_interni_zpravy = default(long);
					}
					this.SendPropertyChanged("interni_zpravy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="uzivatel_prijemce_interni_zpravy", Storage="_uzivatel", ThisKey="id_prijemnce_uzivatel", OtherKey="id_uzivatele", IsForeignKey=true)]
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
						previousValue.prijemce_interni_zpravies.Remove(this);
					}
					this._uzivatel.Entity = value;
					if ((value != null))
					{
						value.prijemce_interni_zpravies.Add(this);
						this._id_prijemnce_uzivatel = value.id_uzivatele;
					}
					else
					{
						this._id_prijemnce_uzivatel = default(long);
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
