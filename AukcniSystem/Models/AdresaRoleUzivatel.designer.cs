using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace AukcniSystem.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AdresaRoleUzivatel")]
	public class AdresaRoleUzivatel
	{
		
		private string _nazev_role;
		
		private string _ulice;
		
		private string _mesto;
		
		private int _cislo_domu;
		
		private int _psc;
		
		private string _nick;
		
		private string _titul;
		
		private string _jmeno;
		
		private string _prijmeni;
		
		private System.DateTime _datum_narozeni;
		
		private string _mail;
		
		private string _mobil;
		
		private string _icq;
		
		private string _jabber;
		
		private string _skype;
		
		private string _msn;
		
		private System.DateTime _datum_registrace;
		
		private long _id_uzivatele;
		
		private int _id_role;
		
		private long _id_adresa;
		
		private string _heslo;
		
		public AdresaRoleUzivatel()
		{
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
					this._nazev_role = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ulice", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ulice
		{
			get
			{
				return this._ulice;
			}
			set
			{
				if ((this._ulice != value))
				{
					this._ulice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mesto", DbType="NVarChar(70) NOT NULL", CanBeNull=false)]
		public string mesto
		{
			get
			{
				return this._mesto;
			}
			set
			{
				if ((this._mesto != value))
				{
					this._mesto = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cislo_domu", DbType="Int NOT NULL")]
		public int cislo_domu
		{
			get
			{
				return this._cislo_domu;
			}
			set
			{
				if ((this._cislo_domu != value))
				{
					this._cislo_domu = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_psc", DbType="Int NOT NULL")]
		public int psc
		{
			get
			{
				return this._psc;
			}
			set
			{
				if ((this._psc != value))
				{
					this._psc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nick", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
		public string nick
		{
			get
			{
				return this._nick;
			}
			set
			{
				if ((this._nick != value))
				{
					this._nick = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_titul", DbType="NChar(10)")]
		public string titul
		{
			get
			{
				return this._titul;
			}
			set
			{
				if ((this._titul != value))
				{
					this._titul = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jmeno", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
		public string jmeno
		{
			get
			{
				return this._jmeno;
			}
			set
			{
				if ((this._jmeno != value))
				{
					this._jmeno = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prijmeni", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
		public string prijmeni
		{
			get
			{
				return this._prijmeni;
			}
			set
			{
				if ((this._prijmeni != value))
				{
					this._prijmeni = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_narozeni", DbType="DateTime NOT NULL")]
		public System.DateTime datum_narozeni
		{
			get
			{
				return this._datum_narozeni;
			}
			set
			{
				if ((this._datum_narozeni != value))
				{
					this._datum_narozeni = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mail", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string mail
		{
			get
			{
				return this._mail;
			}
			set
			{
				if ((this._mail != value))
				{
					this._mail = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mobil", DbType="NVarChar(9)")]
		public string mobil
		{
			get
			{
				return this._mobil;
			}
			set
			{
				if ((this._mobil != value))
				{
					this._mobil = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_icq", DbType="NVarChar(30)")]
		public string icq
		{
			get
			{
				return this._icq;
			}
			set
			{
				if ((this._icq != value))
				{
					this._icq = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jabber", DbType="NVarChar(50)")]
		public string jabber
		{
			get
			{
				return this._jabber;
			}
			set
			{
				if ((this._jabber != value))
				{
					this._jabber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_skype", DbType="NVarChar(50)")]
		public string skype
		{
			get
			{
				return this._skype;
			}
			set
			{
				if ((this._skype != value))
				{
					this._skype = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_msn", DbType="NVarChar(100)")]
		public string msn
		{
			get
			{
				return this._msn;
			}
			set
			{
				if ((this._msn != value))
				{
					this._msn = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datum_registrace", DbType="DateTime NOT NULL")]
		public System.DateTime datum_registrace
		{
			get
			{
				return this._datum_registrace;
			}
			set
			{
				if ((this._datum_registrace != value))
				{
					this._datum_registrace = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_uzivatele", DbType="BigInt NOT NULL")]
		public long id_uzivatele
		{
			get
			{
				return this._id_uzivatele;
			}
			set
			{
				if ((this._id_uzivatele != value))
				{
					this._id_uzivatele = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_role", DbType="Int NOT NULL")]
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
					this._id_role = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_adresa", DbType="BigInt NOT NULL")]
		public long id_adresa
		{
			get
			{
				return this._id_adresa;
			}
			set
			{
				if ((this._id_adresa != value))
				{
					this._id_adresa = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_heslo", DbType="NVarChar(400)")]
		public string heslo
		{
			get
			{
				return this._heslo;
			}
			set
			{
				if ((this._heslo != value))
				{
					this._heslo = value;
				}
			}
		}
	}
}
