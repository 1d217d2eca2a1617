using System.Linq;
using System.Web;
using System.Linq.Expressions;

namespace AukcniSystem.Models.UzivateleAdmin
{
    public class UzivateleAdminDotazy
    {
        AukcniSystemDataContext db = new AukcniSystemDataContext();

        public IQueryable<role> DejVseckyRole()
        {
            return db.roles;
        }

        public IQueryable<role> DejVseckyRoleKromeZadane(int idRole)
        {
            return from tbRole in db.roles
                   where tbRole.id_role != idRole
                   select tbRole;
        }

        public IQueryable<uzivatel> DejVseckyUzivatele()
        {
            return db.uzivatels;
        }

        public IQueryable<uzivatel> VratUzivateleDleRole(int idRole)
        {
            return from tbUzivatele in db.uzivatels
                   where tbUzivatele.id_role == idRole
                   orderby tbUzivatele.nick
                   select tbUzivatele;
        }

        public AdresaRoleUzivatel DetailyUzivatele(int idUziv)
        {
            return db.AdresaRoleUzivatels.SingleOrDefault(id=>id.id_uzivatele ==idUziv);
        }

        public uzivatel DejUzivatele(int id)
        {
            return db.uzivatels.SingleOrDefault(uziv => uziv.id_uzivatele == id);
        }

        public IQueryable<adresa> DejAdresuUzivatele(int idUziv)
        {
            var query = from adr in db.adresas
                        join vUzivAdr in db.uziv_adresas
                        on adr.id_adresa equals vUzivAdr.id_adresa
                        where vUzivAdr.id_uzivatele == idUziv
                        select adr;
            return query;
        }

        public uziv_adresa DejUzivAdres(int idUziv)
        {
            return db.uziv_adresas.SingleOrDefault(uziv => uziv.id_uzivatele == idUziv);
        }

        public adresa DejAdresuPodleIDAdresy(int idAdresy)
        {
            return db.adresas.SingleOrDefault(adr => adr.id_adresa == idAdresy);
        }

        public void Save()
        {
            db.SubmitChanges();
        }
    } 
}
