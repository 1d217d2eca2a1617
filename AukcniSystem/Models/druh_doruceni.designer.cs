namespace AukcniSystem.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.druh_doruceni")]
	public partial class druh_doruceni : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_druh_doruceni;
		
		private string _druh_doruceni_nazev;
		
		private string _druh_doruceni_popis;
		
		private EntitySet<aukce_druh_doruceni> _aukce_druh_dorucenis;

		public druh_doruceni()
		{
			this._aukce_druh_dorucenis = new EntitySet<aukce_druh_doruceni>(new Action<aukce_druh_doruceni>(this.attach_aukce_druh_dorucenis), new Action<aukce_druh_doruceni>(this.detach_aukce_druh_dorucenis));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_druh_doruceni", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._id_druh_doruceni = value;
					this.SendPropertyChanged("id_druh_doruceni");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_druh_doruceni_nazev", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string druh_doruceni_nazev
		{
			get
			{
				return this._druh_doruceni_nazev;
			}
			set
			{
				if ((this._druh_doruceni_nazev != value))
				{
					this.SendPropertyChanging();
					this._druh_doruceni_nazev = value;
					this.SendPropertyChanged("druh_doruceni_nazev");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_druh_doruceni_popis", DbType="NVarChar(300) NOT NULL", CanBeNull=false)]
		public string druh_doruceni_popis
		{
			get
			{
				return this._druh_doruceni_popis;
			}
			set
			{
				if ((this._druh_doruceni_popis != value))
				{
					this.SendPropertyChanging();
					this._druh_doruceni_popis = value;
					this.SendPropertyChanged("druh_doruceni_popis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="druh_doruceni_aukce_druh_doruceni", Storage="_aukce_druh_dorucenis", ThisKey="id_druh_doruceni", OtherKey="id_druh_doruceni")]
		public EntitySet<aukce_druh_doruceni> aukce_druh_dorucenis
		{
			get
			{
				return this._aukce_druh_dorucenis;
			}
			set
			{
				this._aukce_druh_dorucenis.Assign(value);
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
		
		private void attach_aukce_druh_dorucenis(aukce_druh_doruceni entity)
		{
			this.SendPropertyChanging();
			entity.druh_doruceni = this;
		}
		
		private void detach_aukce_druh_dorucenis(aukce_druh_doruceni entity)
		{
			this.SendPropertyChanging();
			entity.druh_doruceni = null;
		}
	}
}
