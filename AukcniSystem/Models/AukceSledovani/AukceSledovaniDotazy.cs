/*
 * Reads and changes auction-watch records (sledovani_aukci) through one LINQ to SQL data context
 * held per instance. Insert and delete calls only queue changes in that context, and nothing
 * reaches the database until Save is called on the same instance. An entity passed for deletion
 * must therefore be one loaded through this instance, for example by DejSledovani.
 */
using System.Linq;
using System.Web;

namespace AukcniSystem.Models.AukceSledovani
{
    public class AukceSledovaniDotazy
    {
        #region --Interface--
        private AukcniSystemDataContext db = new AukcniSystemDataContext();
        #endregion //--Interface--

        /// <summary>
        /// SingleOrDefault gives null when no auction has the id and throws if more than one row
        /// matches.
        /// </summary>
        public aukce VratAukciPodleID(int idAukce)
        {
            return (from auk in db.aukces
                         where auk.id_aukce == idAukce
                         select auk).SingleOrDefault();
        }

        /// <summary>
        /// Deferred query: it runs only when enumerated, against this instance's context.
        /// </summary>
        public IQueryable<sledovani_aukci> DejUzivateloviSledovaneAukce(int idUziv)
        {
            return from tbSledovaniAukce in db.sledovani_aukcis
                   where tbSledovaniAukce.id_uzivatele == idUziv
                   select tbSledovaniAukce;
        }

        /// <summary>
        /// Null when the user does not watch the auction; two watch rows for the same user and
        /// auction make SingleOrDefault throw.
        /// </summary>
        public sledovani_aukci DejSledovani(int idUziv, int idAukce)
        {
            return (from tbSledovaniAukce in db.sledovani_aukcis
                    where tbSledovaniAukce.id_aukce == idAukce &&
                    tbSledovaniAukce.id_uzivatele == idUziv
                    select tbSledovaniAukce).SingleOrDefault();
        }

        public void UlozeniSledovani(sledovani_aukci sledovani)
        {
            db.sledovani_aukcis.InsertOnSubmit(sledovani);
        }
        //--------

        //--------
        public void SmazatSledovaniAukci(sledovani_aukci sledovani)
        {
            db.sledovani_aukcis.DeleteOnSubmit(sledovani);
        }

        public void Save()
        {
            // Sends every queued insert and delete from this context in one call.
            db.SubmitChanges();
        }
        //--------
    }
}
