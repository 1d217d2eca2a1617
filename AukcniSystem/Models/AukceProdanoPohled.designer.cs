using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace AukcniSystem.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AukceProdanoPohled")]
	public class AukceProdanoPohled
	{
		
		private long _id_aukce;
		
		private string _titulek_aukce;
		
		private long _pocatecni_cena;
		
		private System.Nullable<long> _vedouci_cena;
		
		private int _pocet_kusu;
		
		private System.Nullable<System.DateTime> _datum_posledniho_prihozu;
		
		private long _id_vystavovatele;
		
		private System.DateTime _datum_konec;
		
		public AukceProdanoPohled()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vedouci_cena", DbType="BigInt")]
		public System.Nullable<long> vedouci_cena
		{
			get
			{
				return this._vedouci_cena;
			}
			set
			{
				if ((this._vedouci_cena != value))
				{
					this._vedouci_cena = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_posledniho_prihozu", DbType="DateTime")]
		public System.Nullable<System.DateTime> datum_posledniho_prihozu
		{
			get
			{
				return this._datum_posledniho_prihozu;
			}
			set
			{
				if ((this._datum_posledniho_prihozu != value))
				{
					this._datum_posledniho_prihozu = value;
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
	}
}
