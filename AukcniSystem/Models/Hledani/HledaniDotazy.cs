using System.Web;
using System.Data.Linq.SqlClient;
using System.Linq;

namespace AukcniSystem.Models.Hledani
{
    /// <summary>
    /// Each instance opens its own data context, so results from different instances are not
    /// shared.
    /// </summary>
    public class HledaniDotazy
    {
        AukcniSystemDataContext db = new AukcniSystemDataContext();

        public IQueryable<uzivatel> DejVseckyUzivatele()
        {
            return db.uzivatels;
        }

        /// <summary>
        /// Hledání aukcí podle čísla aukce
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Nalezenou aukci s daným id</returns>
        public IQueryable<aukce> HledejAukciPodleCisla(int idAukce)
        {
            return from tbAukce in db.aukces
                   where tbAukce.id_aukce == idAukce
                   orderby tbAukce.id_aukce
                   select tbAukce; // hledání aukce podle čísla

        }

        /// <summary>
        /// Only photos marked with ikonka "A" are returned as the thumbnail.
        /// </summary>
        public IQueryable<fotky_aukce> VratMiniaturu(long idAukce)
        {
            return from tbFotky in db.fotky_aukces
                   where tbFotky.id_aukce == idAukce && tbFotky.ikonka == "A"
                   select tbFotky;
        }

        /// <summary>
        /// Hledání aukce podle názvu
        /// </summary>
        /// <param name="titulek">Titulek aukce</param>
        /// <returns>Nalezenou aukci s daným titulkem</returns>
        public IQueryable<aukce> HledejAukciPodleTitulkuAukce(string titulek)
        {
            // The title is wrapped in % for LIKE, so it matches anywhere in the title; an empty
            // title matches every auction.
            string mujTitulek = "%" + titulek + "%"; // scénář pro hledání v řetězci pomocí LIKE (potřeba kvůli dotazu) 

            return from tbAukce in db.aukces
                   where SqlMethods.Like(tbAukce.titulek_aukce, mujTitulek)
                   orderby tbAukce.id_aukce
                   select tbAukce;

        }

        /// <summary>
        /// Hledání aukcí dle uživatelova nicku - nutnost spojení pro zjištění ID uživatele
        /// </summary>
        /// <param name="nick">Uživatelův nick</param>
        /// <returns>Aukce daného uživatele</returns>
        public IQueryable<aukce> HledejAukciDleUzivatele(string nick)
        {
            // The join keeps auctions whose seller nick contains the text, so one search can
            // return auctions from several sellers.
            string hledanyNick = "%" + nick + "%";

            // spojení tabulek Aukce a Uživatel
            return from tbAukce in db.aukces
                   join tbUzivatel in db.uzivatels
                     on tbAukce.id_uzivatele equals tbUzivatel.id_uzivatele
                   where SqlMethods.Like(tbUzivatel.nick, hledanyNick)
                   select tbAukce; // vrácen byl obejkt
        }

        /// <summary>
        /// Vyhledávání z uživatelů  - ne systémových
        /// </summary>
        /// <param name="nick">Uživatelův nick</param>
        /// <returns>Uživatel-user</returns>
        public IQueryable<uzivatel> HledejUzivateleDleNicku(string nick)
        {
            // A partial nick matches, for example "pet" finds "petr" and "xpet1".
            string hledanyNick = "%" + nick + "%";

            return from tbUzivatele in db.uzivatels
                   where SqlMethods.Like(tbUzivatele.nick, hledanyNick)
                   select tbUzivatele;
        }

        /// <summary>
        /// Vyhledávání podle jména a přijmení
        /// </summary>
        /// <param name="jmeno">Uživatelovo jméno</param>
        /// <param name="prijmeni">Uživatelovo přijmení</param>
        /// <returns>Uživatel-user</returns>
        public IQueryable<uzivatel> HledejUzivateleDleJmenaPrijmeni(string jmeno, string prijmeni)
        {
            // Both patterns must match; an empty first or last name turns that condition into a
            // match on any value.
            string hledaneJmeno = "%" + jmeno + "%";
            string hledanePrijmeni = "%" + prijmeni + "%";

            return from tbUzivatele in db.uzivatels
                   where SqlMethods.Like(tbUzivatele.jmeno, hledaneJmeno)
                   && SqlMethods.Like(tbUzivatele.prijmeni, hledanePrijmeni)
                   select tbUzivatele;
        }

        /// <summary>
        /// Vyhledávání podle města z uživatelovy adresy
        /// </summary>
        /// <param name="mesto">Město</param>
        /// <returns>Uživatel-user</returns>
        public IQueryable<uzivatel> HledejUzivateleDleMesta(string mesto)
        {
            string hledaneMesto = "%" + mesto + "%";

            return (from tbUzivatele in db.uzivatels
                    join tbUzivAdresa in db.uziv_adresas on tbUzivatele.id_uzivatele equals tbUzivAdresa.id_uzivatele
                    join tbAdresa in db.adresas on tbUzivAdresa.id_adresa equals tbAdresa.id_adresa
                    where SqlMethods.Like(tbAdresa.mesto, hledaneMesto)
                    select tbUzivatele).Distinct();
        }


    }
}
