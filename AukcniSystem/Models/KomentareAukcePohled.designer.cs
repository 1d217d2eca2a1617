using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace AukcniSystem.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KomentareAukcePohled")]
	public class KomentareAukcePohled
	{
		
		private System.Nullable<long> _id_uzivatele_vyherce;
		
		private string _vyherce_komentar;
		
		private string _nazev_typu_komentare;
		
		private string _vystavovatel_komentar;
		
		private string _typ_komentare_vystavovatel;
		
		private System.Nullable<long> _id_aukce_vystavovatel;
		
		private System.Nullable<long> _id_aukce_vyherce;
		
		private long _id_uzivatele_vystavovatel;
		
		public KomentareAukcePohled()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_uzivatele_vyherce", DbType="BigInt")]
		public System.Nullable<long> id_uzivatele_vyherce
		{
			get
			{
				return this._id_uzivatele_vyherce;
			}
			set
			{
				if ((this._id_uzivatele_vyherce != value))
				{
					this._id_uzivatele_vyherce = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vyherce_komentar", DbType="NVarChar(300)")]
		public string vyherce_komentar
		{
			get
			{
				return this._vyherce_komentar;
			}
			set
			{
				if ((this._vyherce_komentar != value))
				{
					this._vyherce_komentar = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nazev_typu_komentare", DbType="NVarChar(50)")]
		public string nazev_typu_komentare
		{
			get
			{
				return this._nazev_typu_komentare;
			}
			set
			{
				if ((this._nazev_typu_komentare != value))
				{
					this._nazev_typu_komentare = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vystavovatel_komentar", DbType="NVarChar(300)")]
		public string vystavovatel_komentar
		{
			get
			{
				return this._vystavovatel_komentar;
			}
			set
			{
				if ((this._vystavovatel_komentar != value))
				{
					this._vystavovatel_komentar = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typ_komentare_vystavovatel", DbType="NVarChar(50)")]
		public string typ_komentare_vystavovatel
		{
			get
			{
				return this._typ_komentare_vystavovatel;
			}
			set
			{
				if ((this._typ_komentare_vystavovatel != value))
				{
					this._typ_komentare_vystavovatel = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_aukce_vystavovatel", DbType="BigInt")]
		public System.Nullable<long> id_aukce_vystavovatel
		{
			get
			{
				return this._id_aukce_vystavovatel;
			}
			set
			{
				if ((this._id_aukce_vystavovatel != value))
				{
					this._id_aukce_vystavovatel = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_aukce_vyherce", DbType="BigInt")]
		public System.Nullable<long> id_aukce_vyherce
		{
			get
			{
				return this._id_aukce_vyherce;
			}
			set
			{
				if ((this._id_aukce_vyherce != value))
				{
					this._id_aukce_vyherce = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_uzivatele_vystavovatel", DbType="BigInt NOT NULL")]
		public long id_uzivatele_vystavovatel
		{
			get
			{
				return this._id_uzivatele_vystavovatel;
			}
			set
			{
				if ((this._id_uzivatele_vystavovatel != value))
				{
					this._id_uzivatele_vystavovatel = value;
				}
			}
		}
	}
}
