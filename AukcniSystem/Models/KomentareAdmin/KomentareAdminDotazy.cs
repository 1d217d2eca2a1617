/*
 * Serves the administration of comments: comment types (typ_komentare), users, and the comments
 * that auction winners and sellers leave for each other. Reads, inserts and deletions go through
 * one data context held per instance, and changes are queued until Save. The four user-comment
 * listings are handed on unchanged to a KomentareDotazy instance created with this object.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace AukcniSystem.Models.KomentareAdmin
{
    public class KomentareAdminDotazy
    {
        #region --Interface--
        private AukcniSystemDataContext db = new AukcniSystemDataContext();
        /// <summary>
        /// Created together with each instance of this class; only the four comment listings use
        /// it.
        /// </summary>
        private Komentare.KomentareDotazy dotazyKomentare = new Komentare.KomentareDotazy();
        #endregion //--Interface--

        public IQueryable<typ_komentare> DejVseckyTypyKomentaru()
        {
            // The whole table as a deferred query, unfiltered and unordered.
            return db.typ_komentares;
        }

        public typ_komentare DejTypKomentarePodleID(int idKomen)
        {
            // Null when no type has this id; more than one match throws.
            return (from id in db.typ_komentares
                                where id.id_typ_komentare == idKomen
                                select id).SingleOrDefault();
        }
        //--------

        public IQueryable<uzivatel> DejVseckyUzivatele()
        {
            return db.uzivatels;
        }

        public IQueryable<uzivatel> DejUzivatelePodleID(int idUziv)
        {
            // Unlike ZiskatUzivatelePodleId, which gives one user or null, this returns a query to
            // enumerate.
            return from tbUzivatele in db.uzivatels
                   where tbUzivatele.id_uzivatele == idUziv
                   select tbUzivatele;
        }
        //-------------

        public uzivatel ZiskatUzivatelePodleId(long idUziv)
        {
            // The long id is compared directly with id_uzivatele.
            return (from ids in db.uzivatels
                                   where ids.id_uzivatele == idUziv
                                   select ids).SingleOrDefault();
        }

        //--------
        /// <summary>
        /// Komentáře, které uživatel udělil jako výherce aukce
        /// </summary>
        public IQueryable<KomentareAukcePohled> KomentareUdeleneJakoVyherceAukce(long idUziv)
        {
            // Passes the call on to KomentareDotazy; the comment above states which comments are
            // returned.
            return dotazyKomentare.KomentareUdeleneJakoVyherceAukce(idUziv);
        }

        /// <summary>
        /// Komentáře, které uživatel udělil jako vystavovatel aukce
        /// </summary>
        public IQueryable<KomentareAukcePohled> KomentareUdeleneJakoVystavovatel(long idUziv)
        {
            return dotazyKomentare.KomentareUdeleneJakoVystavovatel(idUziv);
        }

        /// <summary>
        /// Komentáře, které uživatel jako výherce obdržel od vystavovatele
        /// </summary>
        public IQueryable<KomentareAukcePohled> KomentareObdrzeneOdVystavovatele(long idUziv)
        {
            return dotazyKomentare.KomentareObdrzeneOdVystavovatele(idUziv);
        }

        /// <summary>
        /// Komentáře, které uživatel jako vystavovatel obdržel od výherce
        /// </summary>
        public IQueryable<KomentareAukcePohled> KomentareObdrzeneOdVyhercu(long idUziv)
        {
            return dotazyKomentare.KomentareObdrzeneOdVyhercu(idUziv);
        }

        //--------
        public int PocetKomentaruSTypem(int idTypu)
        {
            // Počítají se komentáře výherců i vystavovatelů s tímto typem
            return db.vyherce_komentares.Count(tbKomentar => tbKomentar.id_typ_komentare == idTypu)
                + db.vystavovatel_komentares.Count(tbKomentar => tbKomentar.id_typ_komentare == idTypu);
        }

        /// <summary>
        /// Id příhozu s komentářem výherce podle id aukce (pohled KomentareAukcePohled id příhozu nemá)
        /// </summary>
        public Dictionary<long, long> DejPrihozyKomentaruVyhercu()
        {
            // The join runs in the database and ToDictionary in memory: a winner comment on bid 70
            // of auction 12 gives the entry 12 → 70, and two winner comments on bids of the same
            // auction make ToDictionary throw.
            return (from tbKomentar in db.vyherce_komentares
                    join tbPrihoz in db.prihozy_aukces on tbKomentar.id_prihozu equals tbPrihoz.id_prihozu
                    select new { tbPrihoz.id_aukce, tbKomentar.id_prihozu }).ToDictionary(k => k.id_aukce, k => k.id_prihozu);
        }

        //--------
        public vyherce_komentare DejKomentarVyherce(int idPrihozu)
        {
            // Winner comments are looked up by bid and seller comments by auction; this gives null
            // when the bid has no comment.
            return (from id in db.vyherce_komentares
                                       where id.id_prihozu == idPrihozu
                                       select id).SingleOrDefault();
        }

        public vystavovatel_komentare DejKomentarVystavovatele(int idAukce)
        {
            // Null when the auction has no seller comment; more than one match throws.
            return (from id in db.vystavovatel_komentares
                                      where id.id_aukce == idAukce
                                      select id).SingleOrDefault();
        }
        //--------

        //--------
        public void UlozTypKomentare(typ_komentare typ)
        {
            // Queued only; the type reaches the database at Save.
            db.typ_komentares.InsertOnSubmit(typ);
        }

        public void SmazaniTypuKomentare(typ_komentare typ)
        {
            // PocetKomentaruSTypem reports how many winner and seller comments still use a type.
            db.typ_komentares.DeleteOnSubmit(typ);
        }

        public void SmazatKomentarVyherce(vyherce_komentare komen)
        {
            // The entity must be tracked by this instance's context, as those returned by
            // DejKomentarVyherce are.
            db.vyherce_komentares.DeleteOnSubmit(komen);
        }

        public void SmazatKomentarVystavovatel(vystavovatel_komentare komen)
        {
            db.vystavovatel_komentares.DeleteOnSubmit(komen);
        }

        public void Save()
        {
            // Submits every queued insert and delete together; LINQ to SQL runs them in a
            // transaction, so a failure throws and leaves none of them applied.
            db.SubmitChanges();
        }
        //--------
    }
}
