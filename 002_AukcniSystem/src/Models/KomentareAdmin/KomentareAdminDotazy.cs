using System.Linq;
using System.Web;

namespace AukcniSystem.Models.KomentareAdmin
{
    public class KomentareAdminDotazy
    {
        #region --Interface--
        private AukcniSystemDataContext db = new AukcniSystemDataContext();
        #endregion //--Interface--

        public IQueryable<typ_komentare> DejVseckyKomentare()
        {
            return db.typ_komentares;
        }

        public typ_komentare DejTypKomentarePodleID(int idKomen)
        {
            var typKomentare = (from id in db.typ_komentares
                                where id.id_typ_komentare == idKomen
                                select id).SingleOrDefault();
            return typKomentare;
        }
        //--------

        public IQueryable<uzivatel> DejVseckyUzivatele()
        {
            return db.uzivatels;
        }

        public IQueryable<uzivatel> DejUzivatelePodleID(int idUziv)
        {
            IQueryable<uzivatel> uziv = from tbUzivatele in db.uzivatels
                                        where tbUzivatele.id_uzivatele == idUziv
                                        select tbUzivatele;
            return (uziv);
        }
        //-------------

        public uzivatel ZiskatUzivatelePodleId(long idUziv)
        {
            var vratUzivatelaId = (from ids in db.uzivatels
                                   where ids.id_uzivatele == idUziv
                                   select ids).SingleOrDefault();
            return vratUzivatelaId;
        }

        //--------
        public vyherce_komentare DejKomentarVyherce(int idPrihozu)
        {
            var vratKomentarVyherce = (from id in db.vyherce_komentares
                                       where id.id_prihozu == idPrihozu
                                       select id).SingleOrDefault();
            return vratKomentarVyherce;
        }

        public vystavovatel_komentare DejKomentarVystavovatele(int idAukce)
        {
            var vratKomentarVystav = (from id in db.vystavovatel_komentares
                                      where id.id_aukce == idAukce
                                      select id).SingleOrDefault();
            return vratKomentarVystav;
        }
        //--------

        //--------
        public void UlozTypKomentare(typ_komentare typ)
        {
            db.typ_komentares.InsertOnSubmit(typ);
        }

        public void SmazaniTypuKomentare(typ_komentare typ)
        {
            db.typ_komentares.DeleteOnSubmit(typ);
        }

        public void SmazatKomentarVyherce(vyherce_komentare komen)
        {
            db.vyherce_komentares.DeleteOnSubmit(komen);
        }

        public void SmazatKomentarVystavovatel(vystavovatel_komentare komen)
        {
            db.vystavovatel_komentares.DeleteOnSubmit(komen);
        }

        public void Save()
        {
            db.SubmitChanges();
        }
        //--------
    }
}
