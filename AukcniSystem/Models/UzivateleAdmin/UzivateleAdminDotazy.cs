/*
 * Wraps one LINQ to SQL data context to provide user-admin queries over roles, users and their
 * addresses. It also counts the records that depend on a user and queues deletion of a user
 * together with their addresses. The read methods return deferred queries or single rows, while
 * deletions are only marked on the context. Nothing is written until `Save` calls `SubmitChanges`,
 * so callers must change or delete entities through this same instance and then call its `Save`.
 */
using System.Linq;
using System.Web;
using System.Linq.Expressions;

namespace AukcniSystem.Models.UzivateleAdmin
{
    public class UzivateleAdminDotazy
    {
        /// <summary>
        /// Each instance holds its own context, so entities fetched from one instance are only
        /// tracked and saved by that instance.
        /// </summary>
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
            // Results are sorted by `nick`; the query runs only when the caller enumerates it.
            return from tbUzivatele in db.uzivatels
                   where tbUzivatele.id_role == idRole
                   orderby tbUzivatele.nick
                   select tbUzivatele;
        }

        public AdresaRoleUzivatel DetailyUzivatele(int idUziv)
        {
            // `SingleOrDefault` returns null when no row matches, and throws if more than one row
            // has this `id_uzivatele`.
            return db.AdresaRoleUzivatels.SingleOrDefault(id=>id.id_uzivatele ==idUziv);
        }

        public uzivatel DejUzivatele(int id)
        {
            return db.uzivatels.SingleOrDefault(uziv => uziv.id_uzivatele == id);
        }

        public IQueryable<adresa> DejAdresuUzivatele(int idUziv)
        {
            // Follows the `uziv_adresa` link rows, so a user linked to several addresses gets all
            // of them.
            return from adr in db.adresas
                   join vUzivAdr in db.uziv_adresas
                   on adr.id_adresa equals vUzivAdr.id_adresa
                   where vUzivAdr.id_uzivatele == idUziv
                   select adr;
        }

        public uziv_adresa DejUzivAdres(int idUziv)
        {
            return db.uziv_adresas.SingleOrDefault(uziv => uziv.id_uzivatele == idUziv);
        }

        public adresa DejAdresuPodleIDAdresy(int idAdresy)
        {
            return db.adresas.SingleOrDefault(adr => adr.id_adresa == idAdresy);
        }

        /// <summary>
        /// Počet záznamů, které na uživateli závisí (aukce, příhozy, odeslané i přijaté zprávy, sledované aukce)
        /// </summary>
        public int PocetZavislostiUzivatele(int idUziv)
        {
            // Runs five separate counts and adds them up. For example, 2 auctions, 3 bids, 1 sent
            // message, 0 received messages and 4 watched auctions give 10.
            return db.aukces.Count(tbAukce => tbAukce.id_uzivatele == idUziv)
                + db.prihozy_aukces.Count(tbPrihoz => tbPrihoz.id_uzivatele == idUziv)
                + db.interni_zpravies.Count(tbZprava => tbZprava.id_uzivatele == idUziv)
                + db.prijemce_interni_zpravies.Count(tbPrijemce => tbPrijemce.id_prijemnce_uzivatel == idUziv)
                + db.sledovani_aukcis.Count(tbSledovani => tbSledovani.id_uzivatele == idUziv);
        }

        /// <summary>
        /// Smaže uživatele i s jeho adresou; uloží se až voláním Save
        /// </summary>
        public void SmazatUzivatele(uzivatel mazanyUzivatel)
        {
            // The link rows are fetched with `ToList` before the loop marks anything for deletion.
            // Each linked address and its link row are queued for deletion before the user, and
            // all of it happens only on `Save`.
            foreach (uziv_adresa uzivAdresa in db.uziv_adresas.Where(tbUzivAdr => tbUzivAdr.id_uzivatele == mazanyUzivatel.id_uzivatele).ToList())
            {
                db.adresas.DeleteOnSubmit(uzivAdresa.adresa);
                db.uziv_adresas.DeleteOnSubmit(uzivAdresa);
            }
            db.uzivatels.DeleteOnSubmit(mazanyUzivatel);
        }

        public void Save()
        {
            db.SubmitChanges();
        }
    } 
}
