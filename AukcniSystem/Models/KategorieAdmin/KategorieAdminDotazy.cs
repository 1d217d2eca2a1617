/*
 * Reads and changes auction categories through one LINQ to SQL data context per instance.
 * Categories form a two-level tree through id_pod_kategorie: null marks a top-level category, and
 * otherwise it holds the parent's id. Query methods return IQueryable, which runs only when it is
 * enumerated. Insert and delete only queue changes, and Save submits them. Entities must come from
 * the same instance for their changes to be saved.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace AukcniSystem.Models.KategorieAdmin
{
    public class KategorieAdminDotazy
    {
        AukcniSystemDataContext db = new AukcniSystemDataContext();

        public IQueryable<kategorie_aukce> VratVseckyKategorie()
        {

            // Leaves out the category with id 23 and orders the rest by id.
            return db.kategorie_aukces.Where(tbKategorie => tbKategorie.id_kategorie_aukce != 23).OrderBy(tbKategorie => tbKategorie.id_kategorie_aukce);
        }

        public IQueryable<kategorie_aukce> DejKategorieKdeIdPodKatJeNull()
        {
            return from kate in db.kategorie_aukces
                   where kate.id_pod_kategorie == null
                   select kate;
        }

        public kategorie_aukce VratKategoriePodleIDKategorieAukce(int idHlavniKategorie)
        {
            // Returns null when no category has the id.
            return db.kategorie_aukces.SingleOrDefault(kat => kat.id_kategorie_aukce == idHlavniKategorie);
        }

        public IQueryable<kategorie_aukce> VratKategoriiPodleIdPodKategorie(int idHlavniKategorie)
        {
            return from katePrvni in db.kategorie_aukces
                   where katePrvni.id_pod_kategorie == idHlavniKategorie
                   select katePrvni;
        }

        public IQueryable<kategorie_aukce> DejPodkategorieHlavnichKategorii()
        {
            // Self-join pairing each top-level category with its children and returning the
            // children. Top-level categories without children add nothing. The ordering is by the
            // parent's name, not the child's.
            return from tbKategorieHl in db.kategorie_aukces
                   join tbKategoriePod in db.kategorie_aukces on tbKategorieHl.id_kategorie_aukce
                   equals tbKategoriePod.id_pod_kategorie
                   where tbKategorieHl.id_pod_kategorie == null
                   orderby tbKategorieHl.nazev
                   select tbKategoriePod;//musí existovat druhá kategorie, wšak to chceme
        }

        public IQueryable<kategorie_aukce> DejKategoriePodKategorii(int idHlavniKategorie)
        {
            // Same filter as VratKategoriiPodleIdPodKategorie, but sorted by name.
            return from katePrvni in db.kategorie_aukces
                   where katePrvni.id_pod_kategorie == idHlavniKategorie
                   orderby katePrvni.nazev
                   select katePrvni;
        }

        public void UlozitKategorii(kategorie_aukce kategorie)
        {
            db.kategorie_aukces.InsertOnSubmit(kategorie);
        }

        /// <summary>
        /// Počet aukcí zařazených přímo do kategorie
        /// </summary>
        public int PocetAukciVKategorii(int idKategorie)
        {
            // Runs at once as a database count.
            return db.aukces.Count(tbAukce => tbAukce.id_kategorie_aukce == idKategorie);
        }

        public void SmazatKategorii(kategorie_aukce kategorie)
        {
            // The entity must be tracked by this instance's context, so it has to be one loaded
            // through this class.
            db.kategorie_aukces.DeleteOnSubmit(kategorie);
        }

        public void Save()
        {
            db.SubmitChanges();
        }
    }
}
