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
            return from tbKategorie in db.KategorieAPodkategories
                   orderby tbKategorie.nazev
                   select tbKategorie;
        }

        public IQueryable<kategorie_aukce> DejHlavniKategorieMenu()
        {
            IQueryable<kategorie_aukce> hlavniKategorie =
                                    from kate in db.kategorie_aukces
                                    where kate.id_pod_kategorie == null
                                    select kate;
            return hlavniKategorie;
        }

        //Pocet podkategorii pro menu
        public int PocetPodKategorii(int id)
        {
            var pocetKategorii = (from pocetKat in db.kategorie_aukces
                                  where pocetKat.id_pod_kategorie == id
                                 select pocetKat.id_kategorie_aukce).Count();
            return pocetKategorii;
        }
        //Prvni podkategorie
        public IQueryable<kategorie_aukce> DejPrvniPodkategorie(int idHlavniKategorie)
        {
            IQueryable<kategorie_aukce> prvniPodkategorie = from katePrvni in db.kategorie_aukces
                                                where katePrvni.id_pod_kategorie == idHlavniKategorie
                                                    select katePrvni;
            return prvniPodkategorie;
        }

        public kategorie_aukce VratHlavniKategorii(int idHlavniKategorie)
        {
            var HlavniKategorie = (from kat in db.kategorie_aukces
                                   where kat.id_kategorie_aukce == idHlavniKategorie
                                   select kat).SingleOrDefault();
            return HlavniKategorie;
        }

        public kategorie_aukce VratPodKategorii(int idHlavniKategorie)
        {
            var PodKategorie = (from kat in db.kategorie_aukces
                                where kat.id_pod_kategorie == idHlavniKategorie
                                select kat).FirstOrDefault();     //první z podkategorií, může jich být víc
            return PodKategorie;
        }
        public IQueryable<kategorie_aukce> VratIDKategorie(int idHlavniKategorie)
        {
            IQueryable<kategorie_aukce> podkategorie = from katePrvni in db.kategorie_aukces
                                                    where katePrvni.id_pod_kategorie == idHlavniKategorie
                                                    select katePrvni;
            return (podkategorie);
        }

        public List<SelectListItem> GetHlavniKategorieList()
        {
            var HlavniKategorieList = db.kategorie_aukces.Where
                        (tbKategorie => (tbKategorie.id_pod_kategorie == null) && tbKategorie.id_kategorie_aukce!=23)
                        .OrderBy(tbKategorie => tbKategorie.nazev)
                        .Select(tbKategorie => new SelectListItem
                        {
                            Text = tbKategorie.nazev,
                            Value = tbKategorie.id_kategorie_aukce.ToString()
                        });
            return HlavniKategorieList.ToList();
        }

        public List<SelectListItem> GetPodKategorieList(int idHlKat)
        {
            var PodkategorieList = db.kategorie_aukces.Where
                        (tbKategorie => tbKategorie.id_pod_kategorie == idHlKat)
                        .Select(tbKategorie => new SelectListItem
                        {
                            Text = tbKategorie.nazev,
                            Value = tbKategorie.id_kategorie_aukce.ToString()
                        });
            return PodkategorieList.ToList();
        }

        public List<SelectListItem> GetNeniPodkategorie(int idHlKat)
        {
            var NeniPodkategorie = db.kategorie_aukces.Where
                        (tbKategorie => tbKategorie.id_kategorie_aukce == idHlKat)
                        .Select(tbKategorie => new SelectListItem
                        {
                            Text = tbKategorie.nazev,
                            Value = tbKategorie.id_kategorie_aukce.ToString()
                        });
            return NeniPodkategorie.ToList();
        }
    }
}
