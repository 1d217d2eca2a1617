using System;
using System.Linq;
using System.Web.Mvc;
using AukcniSystem.Models.Aukce;
using AukcniSystem.Models.InterniZpravy;
using AukcniSystem.Models.Kategorie;
using AukcniSystem.Models.Kontakt;


namespace AukcniSystem.Controllers
{
    public class HomeController : Controller
    {
        KategorieDotazy dotazyMenu = new KategorieDotazy();
        InterniZpravyDotazy dotazyInterky = new InterniZpravyDotazy();
        AukceDotazy dotazyAukce = new AukceDotazy();
        KontaktDotazy dotazyKontakty = new KontaktDotazy();

        // GET: /Home/

        public ActionResult Index()
        {
            ViewBag.Uvitaci = "Online aukce - Aukcička";
            ViewBag.Uvitaci2 = "Stránky slouží jako internetový aukční systém.";
            // The main category list is materialised with ToList so Session holds loaded rows
            // rather than a query that runs later.
            Session["hlKategorie"] = dotazyMenu.DejVseckyHlavniKategorie().ToList();
            //test jestli je uzivatel prihlasen, pokud je, vypocita prave prihlasenemu uzivatelu pocet novych zprav a zobrazi
            //ho v hlavicce
            if (Session["idUziv"] != null)
            {
                // Session stores the id as an object, so it is turned back into text and parsed; a
                // non-numeric value would make int.Parse throw.
                int pocetZprav = dotazyInterky.PocetNovychZprav(int.Parse(Session["idUziv"].ToString()));
                // Any count of one or more sets the header flag to "Ano"; zero or a negative count
                // gives "Ne".
                if (pocetZprav >= 1)
                    Session["JsouZpravy"] = "Ano";
                else
                    Session["JsouZpravy"] = "Ne";
            }
            else //pokud neni prihlasen, nastavi se mu default role - 0
                Session["idRole"] = 0;
            //vypocet a vraceni poctu podkategorii k dane kategori
            //toho se vyuzije v menu
            ViewData["kategor"] = dotazyMenu.DejHlavniKategorieMenu().ToList();
            // ViewData returns object, so the list is cast back; if the stored value were not a
            // List of kategorie_aukce, the cast gives null and the loop throws.
            foreach (var item in (ViewData["kategor"] as System.Collections.Generic.List<Models.kategorie_aukce>))
            {
                // Each subcategory count is kept in Session under the category id as its key, for
                // example key "5" for id 5, which the menu reads back.
                Session[item.id_kategorie_aukce.ToString()] = dotazyMenu.PocetPodKategorii((int)item.id_kategorie_aukce);
            }
            //session pro vypsani aukci - ukazuje se uzivateli - posledni aukce 
            Session["PosledniAukce"] = dotazyAukce.DejPosledniPridaneAukce().ToList();

            return View();
        }

        public ActionResult Kontakt()
        {
            var seznamProKontakt = dotazyKontakty.DejVedeni().ToList();
            return View(seznamProKontakt);
        }
    }
     
}
