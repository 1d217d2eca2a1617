namespace AukcniSystem.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.kategorie_aukce")]
	public partial class kategorie_aukce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_kategorie_aukce;
		
		private string _nazev;
		
		private System.Nullable<long> _id_pod_kategorie;
		
		private EntitySet<aukce> _aukces;
		
		private EntitySet<kategorie_aukce> _kategorie_aukces;
		
		private EntityRef<kategorie_aukce> _kategorie_aukce1;

    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_kategorie_aukceChanging(long value);
    partial void Onid_kategorie_aukceChanged();
    partial void OnnazevChanging(string value);
    partial void OnnazevChanged();
    partial void Onid_pod_kategorieChanging(System.Nullable<long> value);
    partial void Onid_pod_kategorieChanged();
    #endregion
		
		public kategorie_aukce()
		{
			this._aukces = new EntitySet<aukce>(new Action<aukce>(this.attach_aukces), new Action<aukce>(this.detach_aukces));
			this._kategorie_aukces = new EntitySet<kategorie_aukce>(new Action<kategorie_aukce>(this.attach_kategorie_aukces), new Action<kategorie_aukce>(this.detach_kategorie_aukces));
			this._kategorie_aukce1 = default(EntityRef<kategorie_aukce>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_kategorie_aukce", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.Onid_kategorie_aukceChanging(value);
					this.SendPropertyChanging();
					this._id_kategorie_aukce = value;
					this.SendPropertyChanged("id_kategorie_aukce");
					this.Onid_kategorie_aukceChanged();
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
					this.OnnazevChanging(value);
					this.SendPropertyChanging();
					this._nazev = value;
					this.SendPropertyChanged("nazev");
					this.OnnazevChanged();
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
					if (this._kategorie_aukce1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_pod_kategorieChanging(value);
					this.SendPropertyChanging();
					this._id_pod_kategorie = value;
					this.SendPropertyChanged("id_pod_kategorie");
					this.Onid_pod_kategorieChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="kategorie_aukce_aukce", Storage="_aukces", ThisKey="id_kategorie_aukce", OtherKey="id_kategorie_aukce")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="kategorie_aukce_kategorie_aukce", Storage="_kategorie_aukces", ThisKey="id_kategorie_aukce", OtherKey="id_pod_kategorie")]
		public EntitySet<kategorie_aukce> kategorie_aukces
		{
			get
			{
				return this._kategorie_aukces;
			}
			set
			{
				this._kategorie_aukces.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="kategorie_aukce_kategorie_aukce", Storage="_kategorie_aukce1", ThisKey="id_pod_kategorie", OtherKey="id_kategorie_aukce", IsForeignKey=true)]
		public kategorie_aukce kategorie_aukce1
		{
			get
			{
				return this._kategorie_aukce1.Entity;
			}
			set
			{
				kategorie_aukce previousValue = this._kategorie_aukce1.Entity;
				if (((previousValue != value) 
							|| (this._kategorie_aukce1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._kategorie_aukce1.Entity = null;
						previousValue.kategorie_aukces.Remove(this);
					}
					this._kategorie_aukce1.Entity = value;
					if ((value != null))
					{
						value.kategorie_aukces.Add(this);
						this._id_pod_kategorie = value.id_kategorie_aukce;
					}
					else
					{
						this._id_pod_kategorie = default(Nullable<long>);
					}
					this.SendPropertyChanged("kategorie_aukce1");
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
			entity.kategorie_aukce = this;
		}
		
		private void detach_aukces(aukce entity)
		{
			this.SendPropertyChanging();
			entity.kategorie_aukce = null;
		}
		
		private void attach_kategorie_aukces(kategorie_aukce entity)
		{
			this.SendPropertyChanging();
			entity.kategorie_aukce1 = this;
		}
		
		private void detach_kategorie_aukces(kategorie_aukce entity)
		{
			this.SendPropertyChanging();
			entity.kategorie_aukce1 = null;
		}
	}
}
#pragma warning restore 1591
