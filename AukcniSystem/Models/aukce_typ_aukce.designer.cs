namespace AukcniSystem.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.aukce_typ_aukce")]
	public class aukce_typ_aukce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_aukce;
		
		private int _id_typ_aukce;
		
		private EntityRef<typ_aukce> _typ_aukce;

		public aukce_typ_aukce()
		{
			this._typ_aukce = default(EntityRef<typ_aukce>);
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
					this.SendPropertyChanging();
					this._id_aukce = value;
					this.SendPropertyChanged("id_aukce");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_typ_aukce", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					if (this._typ_aukce.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_typ_aukce = value;
					this.SendPropertyChanged("id_typ_aukce");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="typ_aukce_aukce_typ_aukce", Storage="_typ_aukce", ThisKey="id_typ_aukce", OtherKey="id_typ_aukce", IsForeignKey=true)]
		public typ_aukce typ_aukce
		{
			get
			{
				return this._typ_aukce.Entity;
			}
			set
			{
				typ_aukce previousValue = this._typ_aukce.Entity;
				if (((previousValue != value) 
							|| (this._typ_aukce.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._typ_aukce.Entity = null;
						previousValue.aukce_typ_aukces.Remove(this);
					}
					this._typ_aukce.Entity = value;
					if ((value != null))
					{
						value.aukce_typ_aukces.Add(this);
						this._id_typ_aukce = value.id_typ_aukce;
					}
					else
					{
						this._id_typ_aukce = default(int);
					}
					this.SendPropertyChanged("typ_aukce");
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
