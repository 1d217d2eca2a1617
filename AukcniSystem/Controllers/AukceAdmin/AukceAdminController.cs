/*
 * Serves the administration pages for auctions and their lookup tables: auction types, delivery
 * methods and delivery times can be listed, created and edited, and auction types can also be
 * deleted. Individual user auctions can be filtered by state, edited, blocked, moved to another
 * category or deleted. Each pair of actions follows the same pattern. The GET action loads the
 * record from AukceAdminDotazy and renders a form. The POST action reloads the record, applies the
 * form values, checks validity and calls Save on the same query object before redirecting.
 * Category dropdowns for moving an auction come from KategorieDotazy, and thumbnails for the
 * filtered lists come from HledaniDotazy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using AukcniSystem.Models;
using AukcniSystem.Models.AukceAdmin;
using AukcniSystem.Models.Kategorie;
using AukcniSystem.Models.Hledani;
using AukcniSystem.Helper;

namespace AukcniSystem.Controllers.AukceAdmin
{
    public class AukceAdminController : Controller
    {
        /// <summary>
        /// Entities loaded through this object are the ones Save persists, so every load, change
        /// and Save within one action must go through this same instance for edits made by
        /// UpdateModel to reach the database.
        /// </summary>
        AukceAdminDotazy dotazyAukceAdmin = new AukceAdminDotazy();
        KategorieDotazy dotazyMenu = new KategorieDotazy();
        HledaniDotazy dotazyHledani = new HledaniDotazy();

        #region Typy Aukce
        public ActionResult TypyAukci()
        {
            List<typ_aukce> typyAukce = dotazyAukceAdmin.DejVseckyTypyAukci().ToList();

            return View(typyAukce);
        }

         #region NovyTypAukce
        public ActionResult NovyTypAukce()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult NovyTypAukce(FormCollection formHodnoty)
        {
            // Only name and description are read from the form; the entity is built by hand rather
            // than bound, so other posted fields are ignored.
            typ_aukce novyTyp = new typ_aukce();
            novyTyp.typ_aukce_nazev = formHodnoty["typ_aukce_nazev"];
            novyTyp.typ_aukce_popis = formHodnoty["typ_aukce_popis"];

            if (novyTyp.IsValid)
            {
                dotazyAukceAdmin.UlozNovyTypAukce(novyTyp);
                dotazyAukceAdmin.Save();

                return RedirectToAction("TypyAukci");                
            }
            else
            {
                // Copies the entity's rule violations into ModelState so the redisplayed form can
                // show them next to the fields.
                ControllerHelpers.AddRuleViolations(ModelState, novyTyp.GetRuleViolations());
                return View(novyTyp);
            }
        }

        #endregion

        #region EditaceTypAukce
        public ActionResult EditaceTypAukce(int id)
        {
            typ_aukce editovany = dotazyAukceAdmin.VratTypAukcePodleID(id);
            return View(editovany);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult EditaceTypAukce(int id, FormCollection formHodnoty)
        {
            // The record is reloaded and then overwritten by UpdateModel from the posted values,
            // so the tracked entity carries the changes that Save writes.
            typ_aukce editovany = dotazyAukceAdmin.VratTypAukcePodleID(id);
            UpdateModel(editovany);

            if (editovany.IsValid)
            {
                dotazyAukceAdmin.Save();

                return RedirectToAction("TypyAukci");
            }
            else
            {
                ControllerHelpers.AddRuleViolations(ModelState, editovany.GetRuleViolations());
                return View(editovany);
            }
        } 

        #endregion

        #region SmazaniTypuAukce

        public ActionResult SmazaniTypuAukce(int id)
        {
            typ_aukce smazanyTyp = dotazyAukceAdmin.VratTypAukcePodleID(id);
            return View(smazanyTyp);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult SmazaniTypuAukce(int id, FormCollection formHodnoty)
        {
            // The count is taken before deciding anything; a type is deleted only when no auction
            // refers to it.
            int pocetAukciSvazanychSAktualnimTypem = dotazyAukceAdmin.PocetAukciSTypem(id);

            typ_aukce smazanyTyp = dotazyAukceAdmin.VratTypAukcePodleID(id);                
            

            if (pocetAukciSvazanychSAktualnimTypem == 0)
            {
                dotazyAukceAdmin.SmazaniTypuAukce(smazanyTyp);
                dotazyAukceAdmin.Save();

                return RedirectToAction("TypyAukci");
            }
            else
            {
                // For example, with 3 linked auctions the view shows the message with 3 and the
                // type stays untouched; nothing is saved on this path.
                ViewBag.TypMazani = "Typ nelze smazat neboť je přiřazen k " + pocetAukciSvazanychSAktualnimTypem + " aukcím!";
                return View(smazanyTyp);
            }
        } 

        #endregion
        #endregion

        #region UzivatelskeAukce

       public ActionResult Index()
        {
            return View();
        }

       public ActionResult UzivatelskeAukce()
       {
           try
           {
               return View();
           }
           catch (Exception)
               { 
                return View();
               }
       }

       [AcceptVerbs(HttpVerbs.Post)]
       public ActionResult UzivatelskeAukce(FormCollection formHodnoty)
       {
           // The posted AukceDruh value chooses exactly one list; any other value, including a
           // missing one, renders the view with no list set.
           if (formHodnoty["AukceDruh"] == "Bezici")
           {
               ViewBag.Bezici = dotazyAukceAdmin.DejBeziciAukce().ToList();
               foreach (aukce a in ViewBag.Bezici as List<aukce>)
               {
                   // Thumbnails are stored per auction under the key "min" plus its id, so auction
                   // 42 gets "min42"; the view must read them with the same key pattern.
                   ViewData["min" + a.id_aukce] = dotazyHledani.VratMiniaturu(a.id_aukce).ToList();
               }

           }
           else if (formHodnoty["AukceDruh"] == "Ukonceny")
           {
               ViewBag.Ukonceny = dotazyAukceAdmin.DejUkonceneAukce().ToList();
               foreach (aukce a in ViewBag.Ukonceny as List<aukce>)
               {
                   ViewData["min" + a.id_aukce] = dotazyHledani.VratMiniaturu(a.id_aukce).ToList();
               }
           }
           else if (formHodnoty["AukceDruh"] == "KeZverejneni")
           {
               ViewBag.KeZverejneni = dotazyAukceAdmin.DejKeZverejneniAukce().ToList();
               foreach (aukce a in ViewBag.KeZverejneni as List<aukce>)
               {
                   ViewData["min" + a.id_aukce] = dotazyHledani.VratMiniaturu(a.id_aukce).ToList();
               }
           }
           else if (formHodnoty["AukceDruh"] == "Blokovane")
           {
               ViewBag.Blokovane = dotazyAukceAdmin.DejBlokovaneAukce().ToList();
               foreach (aukce a in ViewBag.Blokovane as List<aukce>)
               {
                   ViewData["min" + a.id_aukce] = dotazyHledani.VratMiniaturu(a.id_aukce).ToList();
               }
           }
           else 
           {
           }
           return View();
       }

       #region EditovatAukceAdmin
       public ActionResult EditovatAukceAdmin(int id)
       {
           aukce editovana = dotazyAukceAdmin.DejAukci(id);
           // The delivery-time choices are passed separately because the form needs them for its
           // dropdown in addition to the auction itself.
           ViewBag.DobaDodaniHodnoty = dotazyAukceAdmin.GetDobaDodaniList();

           return View(editovana);
       }

       [AcceptVerbs(HttpVerbs.Post)]
       public ActionResult EditovatAukceAdmin(int id, FormCollection formHodnoty)
       {
           aukce editovana = dotazyAukceAdmin.DejAukci(id);
           // No validity check is made here; whatever UpdateModel binds is saved at once.
           UpdateModel(editovana);
           dotazyAukceAdmin.Save();

           return RedirectToAction("Index", "AukceAdmin");
       } 
       #endregion

       #region BlokovaniAukce
       public ActionResult BlokaceAukce(int id)
       {
           aukce blokace = dotazyAukceAdmin.DejAukci(id);
           return View(blokace);
       }

       [AcceptVerbs(HttpVerbs.Post)]
       public ActionResult BlokaceAukce(int id, FormCollection formHodnoty)
       {
           aukce blokace = dotazyAukceAdmin.DejAukci(id);
           // Blocking is done by binding the posted fields onto the auction, so the form decides
           // which columns change.
           UpdateModel(blokace);
           dotazyAukceAdmin.Save();

           return RedirectToAction("Index", "AukceAdmin");
       } 
       #endregion

       #region PresunyAukce
       public JsonResult KategorieSelectedPodkategorie(int idKat)
       {
           JsonResult result = new JsonResult();
           List<SelectListItem> podkategorieHodnoty = dotazyMenu.GetPodKategorieList(idKat);
           result.Data = podkategorieHodnoty.ToList();
           // MVC refuses to return JSON to a GET request unless this is set, and this action is
           // called by GET to refill the subcategory dropdown when the main category changes.
           result.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
           return result;
       }

       public ActionResult PresunyAukce(int id)
       {
           //VLOZENI DAT DO DROPDOWNU
           DropDownListModel hodnoty = new DropDownListModel();
           // Fills the four dropdown levels in cascade: each level is loaded from the first item
           // of the level above it.
           hodnoty.HlavniKategorieValue = dotazyMenu.GetHlavniKategorieList();

           // Assumes at least one main category exists; an empty list throws here, because this
           // step sits outside the try blocks below.
           int idHlavni = int.Parse(hodnoty.HlavniKategorieValue[0].Value);
           hodnoty.PodkategorieValue = dotazyMenu.GetPodKategorieList(idHlavni);

           try
           {
               //OSETRENI PROTI JINE VOLBE V ALERTU
               int idPodKategorie = int.Parse(hodnoty.PodkategorieValue[0].Value);
               // An empty subcategory list makes the indexer above throw
               // ArgumentOutOfRangeException, which the catch turns into the
               // GetNeniPodkategorie(23) list.
               hodnoty.PodPodkategorieValue = dotazyMenu.GetPodKategorieList(idPodKategorie);

               //osetreni proti "1"-VLOZENE RUCNE - ValuProvider ---- Chyby:"Index stehla mimo hranice pole."
               if (hodnoty.PodPodkategorieValue.Count == 0)
               {
                   // A level with no children is filled from GetNeniPodkategorie(23). Its single
                   // entry then feeds the next level, and on post the id 23 is treated as that
                   // level being left unset.
                   hodnoty.PodPodkategorieValue = dotazyMenu.GetNeniPodkategorie(23);
               }
           }
           catch (ArgumentOutOfRangeException)
           {
               hodnoty.PodPodkategorieValue = dotazyMenu.GetNeniPodkategorie(23);
           }
           try
           {
               // The same fallback is repeated for the third level, using the first entry of the
               // second-level list, which may itself be the 23 entry.
               int idPodKategorie3 = int.Parse(hodnoty.PodPodkategorieValue[0].Value);
               hodnoty.TriXPodkategorieValue = dotazyMenu.GetPodKategorieList(idPodKategorie3);

               //osetreni proti "1"-VLOZENE RUCNE - ValuProvider ---- Chyby:"Index stehla mimo hranice pole."
               if (hodnoty.TriXPodkategorieValue.Count == 0)
               {
                   hodnoty.TriXPodkategorieValue = dotazyMenu.GetNeniPodkategorie(23);
               }
           }
           catch (ArgumentOutOfRangeException)
           {
               hodnoty.TriXPodkategorieValue = dotazyMenu.GetNeniPodkategorie(23);
           }

           // The auction is passed through ViewBag because the view model here is the dropdown
           // data, not the auction.
           ViewBag.aukce = dotazyAukceAdmin.DejAukciIQ(id).ToList();
           return View(hodnoty);
       }

       [HttpPost]
       public ActionResult PresunyAukce(int id, FormCollection formHodnoty)
       {
           aukce editovana = dotazyAukceAdmin.DejAukci(id);
           // Picks the deepest level that was actually chosen. With id3PodKatgorie 23 and
           // idPodPodKatgorie 23, the auction gets idPodKategorie. With id3PodKatgorie 23 and
           // idPodPodKatgorie 57, it gets 57. With id3PodKatgorie 81, it gets 81 whatever the
           // second level holds. Non-numeric values make int.Parse throw.
           if ((formHodnoty["id3PodKatgorie"] == null || int.Parse(formHodnoty["id3PodKatgorie"]) == 23) && (formHodnoty["idPodPodKatgorie"] == null || int.Parse(formHodnoty["idPodPodKatgorie"]) == 23))
           {
               editovana.id_kategorie_aukce = int.Parse(formHodnoty["idPodKategorie"]);
           }
           else if ((formHodnoty["id3PodKatgorie"] == null || int.Parse(formHodnoty["id3PodKatgorie"]) == 23) && (formHodnoty["idPodPodKatgorie"] != null || int.Parse(formHodnoty["idPodPodKatgorie"]) != 23))
           {
               editovana.id_kategorie_aukce = int.Parse(formHodnoty["idPodPodKatgorie"]);
           }
           else
           {
               editovana.id_kategorie_aukce = int.Parse(formHodnoty["id3PodKatgorie"]);
           }
           // UpdateModel runs after the category is set, so any other posted auction fields are
           // bound too before the single Save.
           UpdateModel(editovana);
           dotazyAukceAdmin.Save();
           return RedirectToAction("Index", "AukceAdmin");
       }
       #endregion

       #region SmazaniAukce
       public ActionResult SmazaniAukce(int id)
       {
           aukce smazana = dotazyAukceAdmin.DejAukci(id);
           return View(smazana);
       }

       [AcceptVerbs(HttpVerbs.Post)]
       public ActionResult SmazaniAukce(int id, FormCollection formHodnoty)
       {
           // The auction is loaded first, but it is removed only after all its dependent rows.
           aukce smazana = dotazyAukceAdmin.DejAukci(id);

           //nejdrive zaznamy potomku aukce (typy, doruceni, sledovani, fotky, komentare, prihozy)
           foreach (aukce_typy typ in dotazyAukceAdmin.JeZaznamAukceTypy(id).ToList())
               dotazyAukceAdmin.SmazatAukceTypy(typ);
           foreach (aukce_druh_doruceni doruceni in dotazyAukceAdmin.JeZaznamAukceDruhDoruceni(id).ToList())
               dotazyAukceAdmin.SmazatAukceDruhDoruceni(doruceni);
           foreach (sledovani_aukci sledovani in dotazyAukceAdmin.JeZaznamSledovaniAukce(id).ToList())
               dotazyAukceAdmin.SmazatSledovaniAukce(sledovani);
           foreach (fotky_aukce fotka in dotazyAukceAdmin.JeZaznamFotkyAukce(id).ToList())
               dotazyAukceAdmin.SmazatFotkyAukce(fotka);
           foreach (vystavovatel_komentare komen in dotazyAukceAdmin.JeZaznamVystavovatelKomentare(id).ToList())
               dotazyAukceAdmin.SmazatVystavovatelKomentare(komen);
           foreach (vyherce_komentare komen in dotazyAukceAdmin.JeZaznamVyherceKomen(id).ToList())
               dotazyAukceAdmin.SmazatVyherceKomen(komen);
           foreach (prihozy_aukce prihoz in dotazyAukceAdmin.JeZaznamPrihozy(id).ToList())
               dotazyAukceAdmin.SmazatPrihozy(prihoz);

           //nakonec samotna aukce, vse se ulozi najednou
           dotazyAukceAdmin.SmazatAukci(smazana);
           dotazyAukceAdmin.Save();

           return RedirectToAction("UzivatelskeAukce");
       }
       #endregion
        #endregion

        #region DruhyDoruceni
       public ActionResult DruhyDoruceni()
       {
           List<druh_doruceni> doruceni = dotazyAukceAdmin.DejVseckyDruhyDoruceni().ToList();
           return View(doruceni);
       }

       #region VytvoritNovyDruhDoruceni
       public ActionResult VytvorNovyDruhDoruceni()
       {
           return View();
       }

       [AcceptVerbs(HttpVerbs.Post)]
       public ActionResult VytvorNovyDruhDoruceni(FormCollection formHodnoty)
       {
           // As with auction types, only the name and description are taken from the form.
           druh_doruceni novyDruhDoruceni = new druh_doruceni();

           novyDruhDoruceni.druh_doruceni_nazev = formHodnoty["druh_doruceni_nazev"];
           novyDruhDoruceni.druh_doruceni_popis = formHodnoty["druh_doruceni_popis"];

           if (novyDruhDoruceni.IsValid)
           {
               dotazyAukceAdmin.UlozNovyDruhDoruceni(novyDruhDoruceni);
               dotazyAukceAdmin.Save();

               return RedirectToAction("DruhyDoruceni");
           }
           else
           {
               ControllerHelpers.AddRuleViolations(ModelState, novyDruhDoruceni.GetRuleViolations());
               return View(novyDruhDoruceni);
           }
       } 
       #endregion

       #region EditovatDruhyDoručení
       public ActionResult EditaceDruhuDoruceni(int id)
       {
           druh_doruceni upravovany = dotazyAukceAdmin.DejDruhDoruceni(id);
           return View(upravovany);
       }

       [AcceptVerbs(HttpVerbs.Post)]
       public ActionResult EditaceDruhuDoruceni(int id, FormCollection formHodnoty)
       {
           druh_doruceni upravovany = dotazyAukceAdmin.DejDruhDoruceni(id);
           // Binding happens before IsValid, so validation sees the posted values rather than the
           // stored ones.
           UpdateModel(upravovany);
           if (upravovany.IsValid)
           {
               dotazyAukceAdmin.Save();

               return RedirectToAction("DruhyDoruceni");
           }
           else
           {
               ControllerHelpers.AddRuleViolations(ModelState, upravovany.GetRuleViolations());
               return View(upravovany);
           }

       } 
       #endregion

        #endregion

        #region DobyDodani

       public ActionResult DobyDodani()
       {
           List<doba_dodani> dobyDodani = dotazyAukceAdmin.DejVseckyDobyDodani().ToList();
           return View(dobyDodani);
       }

       #region VytvoritNovouDobuDodani
       public ActionResult VytvoritNovouDobuDodani()
       {
           return View();
       }

       [AcceptVerbs(HttpVerbs.Post)]
       public ActionResult VytvoritNovouDobuDodani(FormCollection formHodnoty)
       {
           doba_dodani novaDobaDodani = new doba_dodani();

           // A delivery time carries only a name; IsValid decides whether it is stored.
           novaDobaDodani.doba_dodani_nazev = formHodnoty["doba_dodani_nazev"];

           if (novaDobaDodani.IsValid)
           {
               dotazyAukceAdmin.UlozNovouDobuDodani(novaDobaDodani);
               dotazyAukceAdmin.Save();

               return RedirectToAction("DobyDodani");
           }
           else
           {
               ControllerHelpers.AddRuleViolations(ModelState, novaDobaDodani.GetRuleViolations());
               return View(novaDobaDodani);
           }
       } 
       #endregion

       #region EditovatDobudodani
       public ActionResult EditovatDobudodani(int id)
       {
           doba_dodani editovana = dotazyAukceAdmin.DejDobuDodani(id);
           return View(editovana);
       }

       [AcceptVerbs(HttpVerbs.Post)]
       public ActionResult EditovatDobudodani(int id, FormCollection formHodnoty)
       {
           // The record is looked up by the posted id_doba_dodani field rather than by the route
           // id. The form must therefore post that field, or int.Parse throws before anything is
           // bound.
           doba_dodani editovana = dotazyAukceAdmin.DejDobuDodani(int.Parse(formHodnoty["id_doba_dodani"]));

           // ModelState here reflects the binding of the action parameters, before UpdateModel has
           // run.
           if (ModelState.IsValid)
           {
               try
               {
                   // Any exception from binding or saving is caught below and the form is shown
                   // again with the entity's rule violations.
                   UpdateModel(editovana);
                   dotazyAukceAdmin.Save();
                   return RedirectToAction("DobyDodani");
               }
               catch (Exception)
               {
                   ControllerHelpers.AddRuleViolations(ModelState, editovana.GetRuleViolations());
                   return View(editovana);
               }
           }
           else
               return View();

       } 
        #endregion

        #endregion
    }
}
