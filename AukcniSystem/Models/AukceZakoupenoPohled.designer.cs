using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace AukcniSystem.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AukceZakoupenoPohled")]
	public class AukceZakoupenoPohled
	{
		
		private long _id_aukce;
		
		private string _titulek_aukce;
		
		private long _pocatecni_cena;
		
		private int _pocet_kusu;
		
		private System.DateTime _datum_konec;
		
		private long _prihazovatel;
		
		private long _cena_po_prihozu;
		
		private System.DateTime _datum_prihozu;
		
		public AukceZakoupenoPohled()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pocatecni_cena", DbType="BigInt NOT NULL")]
		public long pocatecni_cena
		{
			get
			{
				return this._pocatecni_cena;
			}
			set
			{
				if ((this._pocatecni_cena != value))
				{
					this._pocatecni_cena = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pocet_kusu", DbType="Int NOT NULL")]
		public int pocet_kusu
		{
			get
			{
				return this._pocet_kusu;
			}
			set
			{
				if ((this._pocet_kusu != value))
				{
					this._pocet_kusu = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prihazovatel", DbType="BigInt NOT NULL")]
		public long prihazovatel
		{
			get
			{
				return this._prihazovatel;
			}
			set
			{
				if ((this._prihazovatel != value))
				{
					this._prihazovatel = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_prihozu", DbType="DateTime NOT NULL")]
		public System.DateTime datum_prihozu
		{
			get
			{
				return this._datum_prihozu;
			}
			set
			{
				if ((this._datum_prihozu != value))
				{
					this._datum_prihozu = value;
				}
			}
		}
	}
}
