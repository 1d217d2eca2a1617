/*
 * Wraps LINQ to SQL account queries over one AukcniSystemDataContext per instance. Methods
 * returning IQueryable run only when enumerated. Single-row lookups use SingleOrDefault, which
 * gives null when no row matches and throws on more than one. Entities loaded here stay tracked,
 * so Save writes all changes made to them in one SubmitChanges call; callers must load and save
 * through the same instance.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq;

namespace AukcniSystem.Models.Ucet
{
    public class UcetDotazy
    {
        AukcniSystemDataContext db = new AukcniSystemDataContext();
        public IQueryable<AdresaRoleUzivatel> DejProfilUzivatele(int id)
        {
            return from ucet in db.AdresaRoleUzivatels
                   where ucet.id_uzivatele == id
                   select ucet;
        }

        public uzivatel DejUzivatele(int id)
        {
            return (from uzivu in db.uzivatels
                    where uzivu.id_uzivatele == id
                    select uzivu).SingleOrDefault();
        }

        public adresa DejAdresu(int idAdresy)
        {
            return (from adre in db.adresas
                    where adre.id_adresa == idAdresy
                    select adre).SingleOrDefault();
        }


        public uziv_adresa DejUzivAdres(int idUziv)
        {
            return (from uziv in db.uziv_adresas
                    where uziv.id_uzivatele == idUziv
                    select uziv).SingleOrDefault();
        }


        /// <summary>
        /// Joins through the link table, so a user with several address links yields several
        /// address rows.
        /// </summary>
        public IQueryable<adresa> DejAdresuUzivatele(int idUziv)
        {

            return from adr in db.adresas
                   join vUzivAdr in db.uziv_adresas on adr.id_adresa equals vUzivAdr.id_adresa
                   where vUzivAdr.id_uzivatele == idUziv
                   select adr;
        }



        /// <summary>
        /// Returns the whole user row; the caller reads its heslo.
        /// </summary>
        public uzivatel JeStareHesloSchodne(int idUziv)
        {
            return (from id in db.uzivatels
                    where id.id_uzivatele == idUziv
                    select id).SingleOrDefault();
        }

        public void Save()
        {
            db.SubmitChanges();
        }
    }
}
