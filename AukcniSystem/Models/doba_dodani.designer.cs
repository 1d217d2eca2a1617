namespace AukcniSystem.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.doba_dodani")]
	public partial class doba_dodani : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_doba_dodani;
		
		private string _doba_dodani_nazev;
		
		private EntitySet<aukce> _aukces;

		public doba_dodani()
		{
			this._aukces = new EntitySet<aukce>(new Action<aukce>(this.attach_aukces), new Action<aukce>(this.detach_aukces));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_doba_dodani", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_doba_dodani
		{
			get
			{
				return this._id_doba_dodani;
			}
			set
			{
				if ((this._id_doba_dodani != value))
				{
					this.SendPropertyChanging();
					this._id_doba_dodani = value;
					this.SendPropertyChanged("id_doba_dodani");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_doba_dodani_nazev", DbType="NVarChar(80) NOT NULL", CanBeNull=false)]
		public string doba_dodani_nazev
		{
			get
			{
				return this._doba_dodani_nazev;
			}
			set
			{
				if ((this._doba_dodani_nazev != value))
				{
					this.SendPropertyChanging();
					this._doba_dodani_nazev = value;
					this.SendPropertyChanged("doba_dodani_nazev");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="doba_dodani_aukce", Storage="_aukces", ThisKey="id_doba_dodani", OtherKey="id_doba_dodani")]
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
			entity.doba_dodani = this;
		}
		
		private void detach_aukces(aukce entity)
		{
			this.SendPropertyChanging();
			entity.doba_dodani = null;
		}
	}
}
