/*
 * Lists users with role id 1, 2 or 3, ordered by role id, from a data context that the instance
 * creates for itself.
 */
using System.Linq;

namespace AukcniSystem.Models.Kontakt
{
    public class KontaktDotazy
    {
        private AukcniSystemDataContext db = new AukcniSystemDataContext();

        public IQueryable<uzivatel> DejVedeni()
        {
            // The query is deferred and runs against the database only when it is enumerated.
            return (from tbUzivatel in db.uzivatels
                    where tbUzivatel.id_role == 1 || tbUzivatel.id_role == 2 || tbUzivatel.id_role == 3
                    orderby tbUzivatel.id_role
                    select tbUzivatel);
        }

    }
}
