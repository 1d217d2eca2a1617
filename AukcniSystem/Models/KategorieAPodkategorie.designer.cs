using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace AukcniSystem.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KategorieAPodkategorie")]
	public class KategorieAPodkategorie
	{
		
		private long _id_kategorie_aukce;
		
		private string _nazev;
		
		private System.Nullable<long> _id_pod_kategorie;
		
		private System.Nullable<long> _id_kategorie_aukceB;
		
		private string _nazevB;
		
		private System.Nullable<long> _id_pod_kategorieB;
		
		public KategorieAPodkategorie()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_kategorie_aukce", DbType="BigInt NOT NULL")]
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
					this._id_kategorie_aukce = value;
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
					this._nazev = value;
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
					this._id_pod_kategorie = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_kategorie_aukceB", DbType="BigInt")]
		public System.Nullable<long> id_kategorie_aukceB
		{
			get
			{
				return this._id_kategorie_aukceB;
			}
			set
			{
				if ((this._id_kategorie_aukceB != value))
				{
					this._id_kategorie_aukceB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nazevB", DbType="NVarChar(150)")]
		public string nazevB
		{
			get
			{
				return this._nazevB;
			}
			set
			{
				if ((this._nazevB != value))
				{
					this._nazevB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_pod_kategorieB", DbType="BigInt")]
		public System.Nullable<long> id_pod_kategorieB
		{
			get
			{
				return this._id_pod_kategorieB;
			}
			set
			{
				if ((this._id_pod_kategorieB != value))
				{
					this._id_pod_kategorieB = value;
				}
			}
		}
	}
}
