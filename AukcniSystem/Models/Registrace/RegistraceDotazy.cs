/*
 * Queues a new user, their address and the row linking them on one data context; Save submits
 * everything queued in a single call.
 */
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace AukcniSystem.Models.Registrace
{
    public class RegistraceDotazy
    {
        private AukcniSystemDataContext db = new AukcniSystemDataContext();
        
        public void RegistrujUzivatele(uzivatel uziv, adresa adr)
        {
            db.uzivatels.InsertOnSubmit(uziv);
            db.adresas.InsertOnSubmit(adr);
        }

        public void AdresaUzivatel(long idAdr, long idUziv)
        {
            // Only the two id values are stored in the link row, so the ids passed in must already
            // be the final keys of the user and address.
            uziv_adresa uzivAdresa = new uziv_adresa();

            uzivAdresa.id_adresa = idAdr;
            uzivAdresa.id_uzivatele = idUziv;

            db.uziv_adresas.InsertOnSubmit(uzivAdresa);
        }

        public void Save()
        {
            db.SubmitChanges();
        }
    }
}
