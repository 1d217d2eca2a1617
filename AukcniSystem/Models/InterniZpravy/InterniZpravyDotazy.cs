/*
 * Reads and changes internal messages between users through a single LINQ to SQL data context held
 * by each instance. The query methods return deferred IQueryable results that run only when
 * enumerated, and most of them join messages with their recipient rows. The insert and delete
 * methods only queue changes, and those changes reach the database when Save is called on the same
 * instance.
 */
using System.Linq;

namespace AukcniSystem.Models.InterniZpravy
{
    public class InterniZpravyDotazy
    {
        // Database connection
        private AukcniSystemDataContext db = new AukcniSystemDataContext();

        /// <summary>
        /// Returns every user except the one whose id is sessionIdUziv, sorted by nick.
        /// </summary>
        public IQueryable<uzivatel> DejUzivateleProZpravy(int sessionIdUziv)
        {
            return from uzivatel in db.uzivatels
                   where uzivatel.id_uzivatele != sessionIdUziv
                   orderby uzivatel.nick
                   select uzivatel;
        }

        // Zprávy, co dostal uživatel
        public IQueryable<interni_zpravy> DejDoruceneInterniZpravyUzivatele(int idUziv) 
        {
            // A message is hidden from a user only when its smazat value equals that user's id, so
            // smazat 5 hides it from user 5 but still shows it to user 7. Results are sorted
            // newest first.
            return from tbInterniZpravy in db.interni_zpravies
                   join tbInterniZpravyPrijemce in db.prijemce_interni_zpravies
                       on tbInterniZpravy.id_interni_zpravy equals tbInterniZpravyPrijemce.id_interni_zpravy
                   where tbInterniZpravyPrijemce.id_prijemnce_uzivatel == idUziv && ((tbInterniZpravy.smazat == 0 || tbInterniZpravy.smazat != idUziv))
                   orderby tbInterniZpravy.datum descending
                   select tbInterniZpravy;
        }

        // Zprávy, co uživatel poslal
        public IQueryable<prijemce_interni_zpravy> DejOdeslaneInterniZpravyUzivatele(int idUziv)
        {
            // Yields one recipient row per recipient, so a sent message with three recipients
            // appears three times, sorted oldest first.
            return from tbInterniZpravy in db.interni_zpravies
                   join tbInterniZpravyPrijemce in db.prijemce_interni_zpravies
                       on tbInterniZpravy.id_interni_zpravy equals tbInterniZpravyPrijemce.id_interni_zpravy
                   where tbInterniZpravy.id_uzivatele == idUziv && ((tbInterniZpravy.smazat == 0 || tbInterniZpravy.smazat != idUziv))
                   orderby tbInterniZpravy.datum
                   select tbInterniZpravyPrijemce;
        }

        public IQueryable<prijemce_interni_zpravy> DetailZpravy(int idZpravy, int idUziv)
        {
            // The filter is checked on each joined row: the sender gets every recipient row, while
            // a user who is only a recipient gets just their own row.
            return from tbInterniZpravy in db.interni_zpravies
                   join tbInterniZpravyPrijemce in db.prijemce_interni_zpravies
                      on tbInterniZpravy.id_interni_zpravy equals tbInterniZpravyPrijemce.id_interni_zpravy
                   where tbInterniZpravy.id_interni_zpravy == idZpravy && ((tbInterniZpravy.id_uzivatele == idUziv || tbInterniZpravyPrijemce.id_prijemnce_uzivatel == idUziv))
                   orderby tbInterniZpravy.datum
                   select tbInterniZpravyPrijemce;
        }

        public interni_zpravy DetailZpravyPodleID(int idZpravy)
        {
            return db.interni_zpravies.SingleOrDefault(inter => inter.id_interni_zpravy == idZpravy);
        }

        public prijemce_interni_zpravy PrijemceZpravy(int idZpravy)
        {
            // Returns null when there is no row, and SingleOrDefault throws when the message has
            // more than one recipient row.
            return db.prijemce_interni_zpravies.SingleOrDefault(inter => inter.id_interni_zpravy == idZpravy);
        }

        public int PocetNovychZprav(int idUziv)
        {
            // Counts recipient rows marked "NE" regardless of smazat.
            return (from tbInterniZpravy in db.interni_zpravies
                    join tbInterniZpravyPrijemce in db.prijemce_interni_zpravies
                        on tbInterniZpravy.id_interni_zpravy equals tbInterniZpravyPrijemce.id_interni_zpravy
                    where tbInterniZpravyPrijemce.id_prijemnce_uzivatel == idUziv && tbInterniZpravyPrijemce.precteno == "NE"
                    select tbInterniZpravy).Count();
        }

        public prijemce_interni_zpravy JePrectenaZprava(int idZpravy, int idUziv)
        {
            // Řádek příjemce idUziv, i když má zpráva příjemců víc; null, když jím uživatel není.
            return db.prijemce_interni_zpravies.SingleOrDefault(idZ => idZ.id_interni_zpravy == idZpravy && idZ.id_prijemnce_uzivatel == idUziv);
        }

        public void OdesliZpravu(interni_zpravy novaZprava)
        {
            // Only queued; nothing is written until Save runs.
            db.interni_zpravies.InsertOnSubmit(novaZprava);
        }

        public void UlozPrijemce(prijemce_interni_zpravy prijemce)
        {
            db.prijemce_interni_zpravies.InsertOnSubmit(prijemce);
        }

        public void SmazatZpravu(interni_zpravy zprava)
        {
            db.interni_zpravies.DeleteOnSubmit(zprava);
        }

        public void SmazatPrijemce(prijemce_interni_zpravy prijemce)
        {
            db.prijemce_interni_zpravies.DeleteOnSubmit(prijemce);
        }

        //Uložení do databáze
        public void Save()
        {
            // Writes all inserts and deletes queued on this context since the last submit.
            db.SubmitChanges();
        }
    }
}
