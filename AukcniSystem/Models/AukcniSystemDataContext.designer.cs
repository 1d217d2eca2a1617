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

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="AukcniSystemDB")]
	public partial class AukcniSystemDataContext : System.Data.Linq.DataContext
	{
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		partial void OnCreated();

    public AukcniSystemDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["AukcniSystemDBConnectionString"].ConnectionString, mappingSource)
		{
			OnCreated();
		}

		public AukcniSystemDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public AukcniSystemDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public AukcniSystemDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public AukcniSystemDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public System.Data.Linq.Table<adresa> adresas
		{
			get
			{
				return this.GetTable<adresa>();
			}
		}
		
		public System.Data.Linq.Table<vystavovatel_komentare> vystavovatel_komentares
		{
			get
			{
				return this.GetTable<vystavovatel_komentare>();
			}
		}
		
		public System.Data.Linq.Table<aukce> aukces
		{
			get
			{
				return this.GetTable<aukce>();
			}
		}
		
		public System.Data.Linq.Table<aukce_druh_doruceni> aukce_druh_dorucenis
		{
			get
			{
				return this.GetTable<aukce_druh_doruceni>();
			}
		}
		
		public System.Data.Linq.Table<aukce_typ_aukce> aukce_typ_aukces
		{
			get
			{
				return this.GetTable<aukce_typ_aukce>();
			}
		}
		
		public System.Data.Linq.Table<aukce_typy> aukce_typies
		{
			get
			{
				return this.GetTable<aukce_typy>();
			}
		}
		
		public System.Data.Linq.Table<doba_dodani> doba_dodanis
		{
			get
			{
				return this.GetTable<doba_dodani>();
			}
		}
		
		public System.Data.Linq.Table<druh_doruceni> druh_dorucenis
		{
			get
			{
				return this.GetTable<druh_doruceni>();
			}
		}
		
		public System.Data.Linq.Table<fotky_aukce> fotky_aukces
		{
			get
			{
				return this.GetTable<fotky_aukce>();
			}
		}
		
		public System.Data.Linq.Table<interni_zpravy> interni_zpravies
		{
			get
			{
				return this.GetTable<interni_zpravy>();
			}
		}
		
		public System.Data.Linq.Table<kategorie_aukce> kategorie_aukces
		{
			get
			{
				return this.GetTable<kategorie_aukce>();
			}
		}
		
		public System.Data.Linq.Table<prihozy_aukce> prihozy_aukces
		{
			get
			{
				return this.GetTable<prihozy_aukce>();
			}
		}
		
		public System.Data.Linq.Table<prijemce_interni_zpravy> prijemce_interni_zpravies
		{
			get
			{
				return this.GetTable<prijemce_interni_zpravy>();
			}
		}
		
		public System.Data.Linq.Table<role> roles
		{
			get
			{
				return this.GetTable<role>();
			}
		}
		
		public System.Data.Linq.Table<sledovani_aukci> sledovani_aukcis
		{
			get
			{
				return this.GetTable<sledovani_aukci>();
			}
		}
		
		public System.Data.Linq.Table<typ_aukce> typ_aukces
		{
			get
			{
				return this.GetTable<typ_aukce>();
			}
		}
		
		public System.Data.Linq.Table<typ_komentare> typ_komentares
		{
			get
			{
				return this.GetTable<typ_komentare>();
			}
		}
		
		public System.Data.Linq.Table<uziv_adresa> uziv_adresas
		{
			get
			{
				return this.GetTable<uziv_adresa>();
			}
		}
		
		public System.Data.Linq.Table<uzivatel> uzivatels
		{
			get
			{
				return this.GetTable<uzivatel>();
			}
		}
		
		public System.Data.Linq.Table<vyherce_komentare> vyherce_komentares
		{
			get
			{
				return this.GetTable<vyherce_komentare>();
			}
		}
		
		public System.Data.Linq.Table<KategorieAPodkategorie> KategorieAPodkategories
		{
			get
			{
				return this.GetTable<KategorieAPodkategorie>();
			}
		}
		
		public System.Data.Linq.Table<KomentareAukcePohled> KomentareAukcePohleds
		{
			get
			{
				return this.GetTable<KomentareAukcePohled>();
			}
		}
		
		public System.Data.Linq.Table<AukceProdanoPohled> AukceProdanoPohleds
		{
			get
			{
				return this.GetTable<AukceProdanoPohled>();
			}
		}
		
		public System.Data.Linq.Table<AukceZakoupenoPohled> AukceZakoupenoPohleds
		{
			get
			{
				return this.GetTable<AukceZakoupenoPohled>();
			}
		}
		
		public System.Data.Linq.Table<AdresaRoleUzivatel> AdresaRoleUzivatels
		{
			get
			{
				return this.GetTable<AdresaRoleUzivatel>();
			}
		}
		
		public System.Data.Linq.Table<AukceProKomentarePohled> AukceProKomentarePohleds
		{
			get
			{
				return this.GetTable<AukceProKomentarePohled>();
			}
		}
	}
	

}
#pragma warning restore 1591
