using System.Data.Linq.Mapping;
using System.Linq;
using System.Data.Linq;
using System.ComponentModel.DataAnnotations;
using AukcniSystem.Helper;
using System.Web.Mvc;

namespace AukcniSystem.Models.Komentare
{
    public class KomentareDotazy
    {
        AukcniSystemDataContext db = new AukcniSystemDataContext();

        /// <summary>
        /// zde se vrati vsechny komentare, kde je uzivatel odesilja nebo je prijma
        /// </summary>
        public IQueryable<KomentareAukcePohled> KomentareUcetObdrzenoUdeleno(int idUziv)
        {
            // Returns the comments where the user was the winner and the ones where the user was
            // the seller, both in one result.
            return db.KomentareAukcePohleds.Where(tbKomentare => tbKomentare.id_uzivatele_vyherce == idUziv || tbKomentare.id_uzivatele_vystavovatel == idUziv);
        }

        /// <summary>
        /// Pro Uzivatele - jako výherce
        ///           a  jako vystavovatel
        /// </summary>
        public IQueryable<AukceProKomentarePohled> DejAukceProKomentare(int idUziv)
        {
            // Lists the auctions where the user won or was the seller, newest end date first.
            return db.AukceProKomentarePohleds.Where(tbAukceProKomentare => tbAukceProKomentare.id_vyherce == idUziv || tbAukceProKomentare.id_vystavovatele == idUziv).OrderByDescending(tbAukceProKomentare => tbAukceProKomentare.datum_konec);
        }

        /// <summary>
        /// Komentáře, které uživatel udělil jako výherce aukce
        /// </summary>
        public IQueryable<KomentareAukcePohled> KomentareUdeleneJakoVyherceAukce(long idUziv)
        {
            return db.KomentareAukcePohleds.Where(tbKomentare => tbKomentare.id_uzivatele_vyherce == idUziv && tbKomentare.vyherce_komentar != null);
        }

        /// <summary>
        /// Komentáře, které uživatel udělil jako vystavovatel aukce
        /// </summary>
        public IQueryable<KomentareAukcePohled> KomentareUdeleneJakoVystavovatel(long idUziv)
        {
            return db.KomentareAukcePohleds.Where(tbKomentare => tbKomentare.id_uzivatele_vystavovatel == idUziv && tbKomentare.vystavovatel_komentar != null);
        }

        /// <summary>
        /// Komentáře, které uživatel jako výherce obdržel od vystavovatele
        /// </summary>
        public IQueryable<KomentareAukcePohled> KomentareObdrzeneOdVystavovatele(long idUziv)
        {
            return db.KomentareAukcePohleds.Where(tbKomentare => tbKomentare.id_uzivatele_vyherce == idUziv && tbKomentare.vystavovatel_komentar != null);
        }

        /// <summary>
        /// Komentáře, které uživatel jako vystavovatel obdržel od výherce
        /// </summary>
        public IQueryable<KomentareAukcePohled> KomentareObdrzeneOdVyhercu(long idUziv)
        {
            return db.KomentareAukcePohleds.Where(tbKomentare => tbKomentare.id_uzivatele_vystavovatel == idUziv && tbKomentare.vyherce_komentar != null);
        }

        public IQueryable<typ_komentare> VratVseckyTypyKomentaru()
        {
            return db.typ_komentares;
        }

        /// <summary>
        /// vystavovateli
        /// </summary>
        public void UlozitNovyKomentarJakoVystavovatel(vystavovatel_komentare novyKomen)
        {
            // The insert waits in the context until Save; comments from both methods are written
            // together in one SubmitChanges.
            db.vystavovatel_komentares.InsertOnSubmit(novyKomen);
        }

        /// <summary>
        /// vyhercovi
        /// </summary>
        public void UlozitNovyKomentarJakoVyherce(vyherce_komentare novyKomen)
        {
            db.vyherce_komentares.InsertOnSubmit(novyKomen);
        }

        public void Save()
        {
            db.SubmitChanges();
        }

    }
}
