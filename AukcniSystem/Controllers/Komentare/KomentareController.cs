/*
 * Serves a signed-in user's auction feedback. It counts the comments the user has given and
 * received, lists one chosen category of them, lists the auctions open for feedback, and accepts a
 * new comment as seller or as winner. Every action reads the user id from Session["idUziv"] and
 * parses it as int, so the session must already hold it: a missing key throws in ToString().
 * Adding a comment has three steps. It first checks eligibility against DejAukceProKomentare, then
 * builds the entity from form fields, and then either saves it or re-shows the form with the rule
 * violations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using AukcniSystem.Models;
using AukcniSystem.Models.Komentare;
using AukcniSystem.Helper;

namespace AukcniSystem.Controllers.Komentare
{
    public class KomentareController : Controller
    {
        #region   === Atributy ===
        /// <summary>
        /// One query object serves every action of this controller instance, so an add call and the
        /// Save that follows it act on the same object.
        /// </summary>
        KomentareDotazy dotazyKomentare = new KomentareDotazy();
        #endregion

        #region   === Operace zobrazit/vložit udělené komentáře ===

        public ActionResult Index()
        {
            // Each category is queried separately and counted; for example, 3 comments given as
            // winner plus 2 as seller shows 5.
            int pocetUdelenychKomentaru = dotazyKomentare.KomentareUdeleneJakoVyherceAukce(int.Parse(Session["idUziv"].ToString())).Count() + dotazyKomentare.KomentareUdeleneJakoVystavovatel(int.Parse(Session["idUziv"].ToString())).Count();
            ViewBag.PocetUdelenychKomentaru = pocetUdelenychKomentaru;

            int pocetObdrzenychKomentaru = dotazyKomentare.KomentareObdrzeneOdVystavovatele(int.Parse(Session["idUziv"].ToString())).Count() + dotazyKomentare.KomentareObdrzeneOdVyhercu(int.Parse(Session["idUziv"].ToString())).Count();
            // The view must read the key exactly as spelled here, PocetOdrzenychKomentaru.
            ViewBag.PocetOdrzenychKomentaru = pocetObdrzenychKomentaru;

            return View();
        }

        [HttpPost]
        public ActionResult Index( FormCollection formHodnoty )
        {
            #region POČET KOMENTÁŘŮ
            // ViewBag is empty on each new request, so the totals are recomputed and the posted
            // page shows the same counts as the GET.
            int pocetUdelenychKomentaru = dotazyKomentare.KomentareUdeleneJakoVyherceAukce(int.Parse(Session["idUziv"].ToString())).Count() + dotazyKomentare.KomentareUdeleneJakoVystavovatel(int.Parse(Session["idUziv"].ToString())).Count();
            ViewBag.PocetUdelenychKomentaru = pocetUdelenychKomentaru;

            int pocetObdrzenychKomentaru = dotazyKomentare.KomentareObdrzeneOdVystavovatele(int.Parse(Session["idUziv"].ToString())).Count() + dotazyKomentare.KomentareObdrzeneOdVyhercu(int.Parse(Session["idUziv"].ToString())).Count();
            ViewBag.PocetOdrzenychKomentaru = pocetObdrzenychKomentaru; 
            #endregion
            
            // Only the list named by KomentarVyber is loaded, and it goes under its own ViewBag
            // key; a missing or unknown value loads no list and the page shows only the counts.
            if (formHodnoty["KomentarVyber"] == "UdeleneJakoVyherce")
            {
                ViewBag.KomentareUdeleneJakoVyherceAukce = dotazyKomentare.KomentareUdeleneJakoVyherceAukce(int.Parse(Session["idUziv"].ToString())).ToList();
            }
            else if(formHodnoty["KomentarVyber"] == "UdeleneJakoVystavovatel")
            {
                ViewBag.KomentareUdeleneJakoVystavovatelAukce = dotazyKomentare.KomentareUdeleneJakoVystavovatel(int.Parse(Session["idUziv"].ToString())).ToList();
            }
            else if (formHodnoty["KomentarVyber"] == "ObdrzeneOdVystavovatele")
            {
                ViewBag.KomentareObdrzeneOdVystavovateleAukce = dotazyKomentare.KomentareObdrzeneOdVystavovatele(int.Parse(Session["idUziv"].ToString())).ToList();
            }
            else if (formHodnoty["KomentarVyber"] == "ObdrzeneOdVyhercu")
            {
                ViewBag.KomentareObdrzeneOdVyhercuAukce = dotazyKomentare.KomentareObdrzeneOdVyhercu(int.Parse(Session["idUziv"].ToString())).ToList();
            }
             

            return View();
        }

        //přidat komentář
        //všechny aukce vystavovatele
        public ActionResult UdelitKomentare()
        {
            // The post actions reuse this same query, so only auctions listed here can receive a
            // comment.
            List<AukceProKomentarePohled> aukceProKomentare = dotazyKomentare.DejAukceProKomentare(int.Parse(Session["idUziv"].ToString())).ToList();
            return View(aukceProKomentare);
        }
        #endregion

        #region   === Operace vložit nový názor jako vystavovatel ===
        public ActionResult PridatKomentarJakoVystavovatel()
        {
            ViewBag.TypyKomentaru = dotazyKomentare.VratVseckyTypyKomentaru().ToList();
            return View();
        }

        [HttpPost]
        public ActionResult PridatKomentarJakoVystavovatel(int id, FormCollection formHodnoty)
        {
            int idUziv = int.Parse(Session["idUziv"].ToString());
            // The auction must appear in the user's eligible list with this user as seller;
            // otherwise the action just redirects, with no message.
            if (!dotazyKomentare.DejAukceProKomentare(idUziv).Any(a => a.id_aukce == id && a.id_vystavovatele == idUziv))
                return RedirectToAction("UdelitKomentare");     //komentuje jen vystavovatel své skončené aukce
            //naplnění komentáře daty z formu
            vystavovatel_komentare komentar = new vystavovatel_komentare();
            komentar.id_aukce = id;
            // Parsing runs before validation, so a missing or non-numeric type throws here instead
            // of becoming a rule violation.
            komentar.id_typ_komentare = int.Parse(formHodnoty["id_typ_komentare"]);
            komentar.text_komentare = formHodnoty["text_komentare"];
            // The timestamp is the server's local time.
            komentar.datum_pridani = DateTime.Now;

            if (komentar.IsValid)
            {
                //komentář nemá žádné chyby 
                dotazyKomentare.UlozitNovyKomentarJakoVystavovatel(komentar);
                // Save runs only after the new comment has been handed to the same query object.
                dotazyKomentare.Save();
                return RedirectToAction("UdelitKomentare");
            }
            else
            {
                //formulář naplněn chybnými daty
                ViewBag.TypyKomentaru = dotazyKomentare.VratVseckyTypyKomentaru().ToList();
                // The type list is reloaded for the form's choices, the violations go into
                // ModelState so the view can show them, and the entity is passed back so the
                // entered text is kept.
                ControllerHelpers.AddRuleViolations(ModelState, komentar.GetRuleViolations());
                return View("PridatKomentarJakoVystavovatel", komentar);
            }

        }
        #endregion

        #region   === Operace vložit nový názor jako výherce ===
        public ActionResult PridatKomentarJakoVyherce(int id)
        {
            ViewBag.TypyKomentaru = dotazyKomentare.VratVseckyTypyKomentaru().ToList();
            return View();
        }

        [HttpPost]
        public ActionResult PridatKomentarJakoVyherce(int id, FormCollection formHodnoty)
        {
            int idUziv = int.Parse(Session["idUziv"].ToString());
            // For winners the route id is a bid id, not an auction id: id 17 passes only if the
            // user's eligible row has id_prihozu 17 and names the user as winner.
            if (!dotazyKomentare.DejAukceProKomentare(idUziv).Any(a => a.id_prihozu == id && a.id_vyherce == idUziv))
                return RedirectToAction("UdelitKomentare");     //komentuje jen výherce svého vítězného příhozu
            //naplnění komentáře daty z formu
            vyherce_komentare komentar = new vyherce_komentare();
            komentar.id_typ_komentare = int.Parse(formHodnoty["id_typ_komentare"]);
            komentar.text_komentare = formHodnoty["text_komentare"];
            komentar.datum_pridani = DateTime.Now;
            // The comment is tied to the bid, while the seller's comment is tied to the auction
            // through id_aukce.
            komentar.id_prihozu = id;

            if (komentar.IsValid)
            {
                //komentář nemá žádné chyby 
                dotazyKomentare.UlozitNovyKomentarJakoVyherce(komentar);
                dotazyKomentare.Save();
                return RedirectToAction("UdelitKomentare");
            }
            else
            {
                //formulář naplněn chybnými daty
                ViewBag.TypyKomentaru = dotazyKomentare.VratVseckyTypyKomentaru().ToList();
                ControllerHelpers.AddRuleViolations(ModelState, komentar.GetRuleViolations());
                return View("PridatKomentarJakoVyherce", komentar);
            }

        }
        #endregion
    }
}
