/*
 * Finds users whose nick and stored password both match exactly.
 */
using System.Web;
using System.Linq;

namespace AukcniSystem.Models.Login
{
    public class LoginDotazy
    {
        AukcniSystemDataContext db = new AukcniSystemDataContext();

        /// <summary>
        /// heslo must already be in SifrujHeslo form, since registration stores that form.
        /// </summary>
        public IQueryable<uzivatel> DejPrihlasenehoUzivatele(string nick, string heslo)
        {
            return from uzi in db.uzivatels
                   where
                       uzi.nick == nick &&
                       uzi.heslo == heslo
                   select uzi;
        }

    }
}
