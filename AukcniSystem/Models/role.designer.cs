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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.role")]
	public class role : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_role;
		
		private string _nazev_role;
		
		private EntitySet<uzivatel> _uzivatels;
		
		public role()
		{
			this._uzivatels = new EntitySet<uzivatel>(new Action<uzivatel>(this.attach_uzivatels), new Action<uzivatel>(this.detach_uzivatels));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_role", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._id_role = value;
					this.SendPropertyChanged("id_role");
				}
			}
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
					this.SendPropertyChanging();
					this._nazev_role = value;
					this.SendPropertyChanged("nazev_role");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="role_uzivatel", Storage="_uzivatels", ThisKey="id_role", OtherKey="id_role")]
		public EntitySet<uzivatel> uzivatels
		{
			get
			{
				return this._uzivatels;
			}
			set
			{
				this._uzivatels.Assign(value);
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
		
		private void attach_uzivatels(uzivatel entity)
		{
			this.SendPropertyChanging();
			entity.role = this;
		}
		
		private void detach_uzivatels(uzivatel entity)
		{
			this.SendPropertyChanging();
			entity.role = null;
		}
	}
}
#pragma warning restore 1591
