using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace AukcniSystem.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AukceProKomentarePohled")]
	public class AukceProKomentarePohled
	{
		
		private long _id_aukce;
		
		private string _titulek_aukce;
		
		private long _cena_po_prihozu;
		
		private System.DateTime _datum_konec;
		
		private string _vyherce;
		
		private string _vystavovatel;
		
		private long _id_vystavovatele;
		
		private long _id_vyherce;
		
		private long _id_prihozu;
		
		private System.Nullable<System.DateTime> _datum_pridaniVyherce;
		
		private System.Nullable<System.DateTime> _datum_pridani_vystavovatel;
		
		public AukceProKomentarePohled()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_aukce", DbType="BigInt NOT NULL")]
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
					this._id_aukce = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_titulek_aukce", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string titulek_aukce
		{
			get
			{
				return this._titulek_aukce;
			}
			set
			{
				if ((this._titulek_aukce != value))
				{
					this._titulek_aukce = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cena_po_prihozu", DbType="BigInt NOT NULL")]
		public long cena_po_prihozu
		{
			get
			{
				return this._cena_po_prihozu;
			}
			set
			{
				if ((this._cena_po_prihozu != value))
				{
					this._cena_po_prihozu = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_konec", DbType="DateTime NOT NULL")]
		public System.DateTime datum_konec
		{
			get
			{
				return this._datum_konec;
			}
			set
			{
				if ((this._datum_konec != value))
				{
					this._datum_konec = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vyherce", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
		public string vyherce
		{
			get
			{
				return this._vyherce;
			}
			set
			{
				if ((this._vyherce != value))
				{
					this._vyherce = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vystavovatel", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
		public string vystavovatel
		{
			get
			{
				return this._vystavovatel;
			}
			set
			{
				if ((this._vystavovatel != value))
				{
					this._vystavovatel = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_vystavovatele", DbType="BigInt NOT NULL")]
		public long id_vystavovatele
		{
			get
			{
				return this._id_vystavovatele;
			}
			set
			{
				if ((this._id_vystavovatele != value))
				{
					this._id_vystavovatele = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_vyherce", DbType="BigInt NOT NULL")]
		public long id_vyherce
		{
			get
			{
				return this._id_vyherce;
			}
			set
			{
				if ((this._id_vyherce != value))
				{
					this._id_vyherce = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prihozu", DbType="BigInt NOT NULL")]
		public long id_prihozu
		{
			get
			{
				return this._id_prihozu;
			}
			set
			{
				if ((this._id_prihozu != value))
				{
					this._id_prihozu = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_pridaniVyherce", DbType="DateTime")]
		public System.Nullable<System.DateTime> datum_pridaniVyherce
		{
			get
			{
				return this._datum_pridaniVyherce;
			}
			set
			{
				if ((this._datum_pridaniVyherce != value))
				{
					this._datum_pridaniVyherce = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_pridani_vystavovatel", DbType="DateTime")]
		public System.Nullable<System.DateTime> datum_pridani_vystavovatel
		{
			get
			{
				return this._datum_pridani_vystavovatel;
			}
			set
			{
				if ((this._datum_pridani_vystavovatel != value))
				{
					this._datum_pridani_vystavovatel = value;
				}
			}
		}
	}
}
