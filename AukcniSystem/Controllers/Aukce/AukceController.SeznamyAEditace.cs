/*
 * Builds the auction list pages, the auction editing form and a JSON list of subcategories. The
 * list actions share one pattern: the auctions go into ViewBag, and each auction's id, highest bid
 * and thumbnail list go into ViewData under keys ending in its id_aukce, so the view can look each
 * one up. The dotazyAukce and dotazyMenu fields serve every part of this partial controller.
 * Editing limits which fields may change once bids exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using AukcniSystem.Models.Aukce;
using AukcniSystem.Models;
using System.Web.UI;
using System.Web.UI.WebControls;
using AukcniSystem.Models.Kategorie;

namespace AukcniSystem.Controllers.Aukce
{
    public partial class AukceController : Controller
    {
        /// <summary>
        /// This query object is shared by all actions of the partial AukceController, and each
        /// controller instance gets its own.
        /// </summary>
        AukceDotazy dotazyAukce = new AukceDotazy();
        KategorieDotazy dotazyMenu = new KategorieDotazy();
        long idPosledniAukce = 0;
        public AukceController()
        {

        }

   


        //
        // GET: /Aukce/UkonceneAukce

        public ActionResult UkonceneAukce()
        {
            ViewBag.UkonceneAukce = dotazyAukce.DejVseckyUkonceneAukce().ToList();

            foreach (var k in ViewBag.UkonceneAukce as List<AukcniSystem.Models.aukce>)
            {
                // For example, auction 42 yields the keys id42, MaxCena42 and min42.
                ViewData["id" + k.id_aukce] = k.id_aukce;
                ViewData["MaxCena" + k.id_aukce] = dotazyAukce.DejMaxPrihoz((int)k.id_aukce);
                ViewData["min" + k.id_aukce] = dotazyAukce.VratMiniaturu(k.id_aukce).ToList(); 
            }

            return View();
        }

        //
        // GET: /Aukce/KonciciAukce

        public ActionResult KonciciAukce()
        {
            try
            {

                ViewBag.KonciciAukce = dotazyAukce.DejKonciciAukce().ToList();
               
                    foreach (var k in ViewBag.KonciciAukce as List<AukcniSystem.Models.aukce>)
                    {
                        ViewData["id" + k.id_aukce] = k.id_aukce;
                        ViewData["MaxCena" + k.id_aukce] = dotazyAukce.DejMaxPrihoz((int)k.id_aukce);
                        ViewData["min" + k.id_aukce] = dotazyAukce.VratMiniaturu(k.id_aukce).ToList();
                    }

                    return View();
             
                
            }
            catch (Exception)
            {
                // On any exception the ViewBag entry becomes the string Nejsou instead of a list,
                // so the view has to handle both types.
                ViewBag.KonciciAukce = "Nejsou";
                return View();
            }             
        }

        //
        // GET: /Aukce/OdKorunyAukce

        public ActionResult OdKorunyAukce()
        {
            ViewBag.OdKoruny = dotazyAukce.DejAukceOdKoruny().ToList();

            foreach (var k in ViewBag.OdKoruny as List<AukcniSystem.Models.aukce>)
            {
                ViewData["id" + k.id_aukce] = k.id_aukce;
                ViewData["MaxCena" + k.id_aukce] = dotazyAukce.DejMaxPrihoz((int)k.id_aukce);
                ViewData["min" + k.id_aukce] = dotazyAukce.VratMiniaturu(k.id_aukce).ToList();
            }
            return View();
        }

        //
        // GET: /Aukce/EditaceAukce/

        public ActionResult EditaceAukce(int id)
        {           
            aukce editAukce = dotazyAukce.VratAukciPodleID(id);
            
            //kontrola zda nejake prihozy na aukci jsou
            int Pocet_Prihozu = dotazyAukce.PocetPrihozuNaAukci((int)editAukce.id_aukce);
            ViewBag.DobaDodaniHodnoty = dotazyAukce.GetDobaDodaniList();
            // The duration choices 2 to 12 are offered only when nobody has bid. KontrolaPrihozu
            // carries the count in either branch so the view can tell which case applies.
            if (Pocet_Prihozu == 0)
            {
                // Vytvoření seznamu položek
                List<string> delkaTrvaniAukce = new List<string>();
                delkaTrvaniAukce.Add("2");
                delkaTrvaniAukce.Add("4");
                delkaTrvaniAukce.Add("6");
                delkaTrvaniAukce.Add("8");
                delkaTrvaniAukce.Add("10");
                delkaTrvaniAukce.Add("12");
                //vytvoření selectu nad seznamem
                ViewData["delkaTrvaniAukce"] = new SelectList(delkaTrvaniAukce);
                ViewBag.KontrolaPrihozu = Pocet_Prihozu;
            }
            else ViewBag.KontrolaPrihozu = Pocet_Prihozu;
            

            return View(editAukce);

        }

        //
        // POST: /Aukce/EditaceAukce/<id>

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult EditaceAukce(int id, FormCollection formHodnoty)
        {          
            aukce editAukce = dotazyAukce.VratAukciPodleID(id);
            // Session idUziv is parsed as long and compared with the auction's owner.
            if (editAukce.id_uzivatele != long.Parse(Session["idUziv"].ToString()))    //upravuje jen vystavovatel
                return RedirectToAction("Index", "Home");
            //jen pole formuláře; ceny a konec aukce, jen dokud nikdo nepřihodil
            string[] polozky = { "titulek_aukce", "popis_aukce", "pocet_kusu", "id_doba_dodani", "pocatecni_cena", "cena_kup_ted", "datum_konec" };
            // Take(4) keeps the first four names of polozky, so their order matters: moving a
            // price or the end date forward would make it editable after bidding.
            if (!TryUpdateModel(editAukce, dotazyAukce.PocetPrihozuNaAukci(id) == 0 ? polozky : polozky.Take(4).ToArray()))
                return EditaceAukce(id);    //špatně zadaná hodnota - formulář znovu s hlášením
            dotazyAukce.Save();

            return RedirectToAction("ZobrazAukci", new { id = editAukce.id_aukce });                        
        }

        public JsonResult KategorieSelectedPodkategorie(int idKat)
        {
            JsonResult result = new JsonResult(); 
            var podkategorieHodnoty = dotazyMenu.GetPodKategorieList(idKat);
            result.Data = podkategorieHodnoty.ToList();
            // ASP.NET MVC refuses to return JSON to GET requests unless AllowGet is set, and this
            // lookup needs it when called by GET.
            result.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
            return result;
        }

    }
}
