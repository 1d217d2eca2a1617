/*
 * Queries the auction category tree in kategorie_aukce, where id_pod_kategorie is null for a
 * top-level category and otherwise holds the parent's id_kategorie_aukce. Methods returning
 * IQueryable give deferred queries bound to this instance's context, while the Get...List methods
 * run their query at once and return SelectListItem lists for drop-downs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.Mvc;

namespace AukcniSystem.Models.Kategorie
{
    public class KategorieDotazy
    {
        #region --Interface--
        private AukcniSystemDataContext db = new AukcniSystemDataContext();
        #endregion //--Interface--

        //Dej kategorie
        public IQueryable<KategorieAPodkategorie> DejVseckyHlavniKategorie()
        {
            // Reads from KategorieAPodkategories rather than kategorie_aukces, sorted by name.
            return from tbKategorie in db.KategorieAPodkategories
                   orderby tbKategorie.nazev
                   select tbKategorie;
        }

        /// <summary>
        /// Top-level categories only, unsorted.
        /// </summary>
        public IQueryable<kategorie_aukce> DejHlavniKategorieMenu()
        {
            return from kate in db.kategorie_aukces
                   where kate.id_pod_kategorie == null
                   select kate;
        }

        //Pocet podkategorii pro menu
        public int PocetPodKategorii(int id)
        {
            // Counts direct children only; 0 marks a category with no subcategories.
            return (from pocetKat in db.kategorie_aukces
                                  where pocetKat.id_pod_kategorie == id
                                 select pocetKat.id_kategorie_aukce).Count();
        }
        //Prvni podkategorie
        public IQueryable<kategorie_aukce> DejPrvniPodkategorie(int idHlavniKategorie)
        {
            // Direct children of the given category; VratIDKategorie runs the same query.
            return from katePrvni in db.kategorie_aukces
                   where katePrvni.id_pod_kategorie == idHlavniKategorie
                   select katePrvni;
        }

        public kategorie_aukce VratHlavniKategorii(int idHlavniKategorie)
        {
            // Null when no category has this id.
            return (from kat in db.kategorie_aukces
                                   where kat.id_kategorie_aukce == idHlavniKategorie
                                   select kat).SingleOrDefault();
        }

        public kategorie_aukce VratPodKategorii(int idHlavniKategorie)
        {
            // With no orderby, which child comes back depends on the database's row order; null
            // when the category has no children.
            return (from kat in db.kategorie_aukces
                                where kat.id_pod_kategorie == idHlavniKategorie
                                select kat).FirstOrDefault();     //první z podkategorií, může jich být víc
        }
        public IQueryable<kategorie_aukce> VratIDKategorie(int idHlavniKategorie)
        {
            return from katePrvni in db.kategorie_aukces
                   where katePrvni.id_pod_kategorie == idHlavniKategorie
                   select katePrvni;
        }

        public List<SelectListItem> GetHlavniKategorieList()
        {
            // Top-level categories except id 23, sorted by name; ToList runs the query now, so the
            // list no longer needs the context.
            return db.kategorie_aukces.Where
                        (tbKategorie => (tbKategorie.id_pod_kategorie == null) && tbKategorie.id_kategorie_aukce!=23)
                        .OrderBy(tbKategorie => tbKategorie.nazev)
                        .Select(tbKategorie => new SelectListItem
                        {
                            Text = tbKategorie.nazev,
                            Value = tbKategorie.id_kategorie_aukce.ToString()
                        }).ToList();
        }

        public List<SelectListItem> GetPodKategorieList(int idHlKat)
        {
            // Direct children in unspecified order; an empty list when the category has none.
            return db.kategorie_aukces.Where
                        (tbKategorie => tbKategorie.id_pod_kategorie == idHlKat)
                        .Select(tbKategorie => new SelectListItem
                        {
                            Text = tbKategorie.nazev,
                            Value = tbKategorie.id_kategorie_aukce.ToString()
                        }).ToList();
        }

        public List<SelectListItem> GetNeniPodkategorie(int idHlKat)
        {
            // At most one item, the category itself: for id 5 it gives one entry with the name of
            // category 5 and Value "5", and an empty list for an unknown id.
            return db.kategorie_aukces.Where
                        (tbKategorie => tbKategorie.id_kategorie_aukce == idHlKat)
                        .Select(tbKategorie => new SelectListItem
                        {
                            Text = tbKategorie.nazev,
                            Value = tbKategorie.id_kategorie_aukce.ToString()
                        }).ToList();
        }
    }
}
