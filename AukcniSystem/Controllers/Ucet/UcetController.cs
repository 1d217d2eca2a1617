/*
 * Shows and edits the signed-in user's account, changes that user's password, and shows any user's
 * card with comment counts. Every action except UzivatelskaKarta parses Session["idUziv"], so
 * these actions need a sign-in first; with the key missing, ToString throws. All account reads and
 * writes go through one UcetDotazy, whose single data context tracks the loaded entities. Because
 * of that, Save persists whatever UpdateModel or an assignment to heslo changed on them. Comment
 * lists and counts come from KomentareDotazy.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq;
using AukcniSystem.Helper;
using AukcniSystem.Models;
using AukcniSystem.Models.Ucet;
using AukcniSystem.Models.Aukce;
using AukcniSystem.Models.Komentare;

namespace AukcniSystem.Controllers.Ucet
{
    public class UcetController : Controller
    {
        //
        // GET: /Ucet/
        UcetDotazy dotazyUcet = new UcetDotazy();
        KomentareDotazy dotazyKomentare = new KomentareDotazy();
        public ActionResult Index()
        {
            // The profile rows are materialized with ToList before the view gets them.
            var uziv = dotazyUcet.DejProfilUzivatele(int.Parse(Session["idUziv"].ToString())).ToList();

            return View(uziv);
        }

        public ActionResult Edit()
        {
            var uzivatel = dotazyUcet.DejUzivatele(int.Parse(Session["idUziv"].ToString()));
            // The address list goes into the session rather than the model and stays there until
            // overwritten.
            Session["AdresaUzivatele"] = dotazyUcet.DejAdresuUzivatele(int.Parse(Session["idUziv"].ToString())).ToList();

            return View(uzivatel);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(FormCollection formHodnoty)
        {
            var uzivatel = dotazyUcet.DejUzivatele(int.Parse(Session["idUziv"].ToString()));
            // The address is reached through the uziv_adresa link row; the user must have exactly
            // one link row with an address id, or SingleOrDefault or the cast throws.
            var uzAdr = dotazyUcet.DejUzivAdres(int.Parse(Session["idUziv"].ToString()));
            var adresa = dotazyUcet.DejAdresu((int)uzAdr.id_adresa);
            // The excluded names keep the form from changing the id, role or password; both
            // objects bind from the same form.
            UpdateModel(uzivatel, null, null, new[] { "id_uzivatele", "id_role", "role", "heslo" });
            UpdateModel(adresa, null, null, new[] { "id_adresa" });
            // Save runs only when both the user and the address are valid, and it submits both
            // changes at once through the shared context.
            if (uzivatel.IsValid && adresa.IsValid)
            {
                dotazyUcet.Save();
                return RedirectToAction("Index", "Ucet");
            }
            else
            {
                ControllerHelpers.AddRuleViolations(ModelState, uzivatel.GetRuleViolations());
                ControllerHelpers.AddRuleViolations(ModelState, adresa.GetRuleViolations());
                return View(uzivatel);
            }
        }

        public ActionResult ZmenitHeslo()
        {
            var uzivatel = dotazyUcet.DejUzivatele(int.Parse(Session["idUziv"].ToString()));
            return View(uzivatel);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult ZmenitHeslo(FormCollection formHodnoty)
        {
            SifrovaniHesla sifra = new SifrovaniHesla();
            var uzivatel = dotazyUcet.DejUzivatele(int.Parse(Session["idUziv"].ToString()));

            // Both new-password fields must be filled before anything is transformed or compared.
            if (formHodnoty["ConfirmPassword"] == "" || formHodnoty["NewPassword"] == "")
            {
                ModelState.AddModelError("", "Položka nové heslo nebo opakuj nové heslo nejni vyplněna!");

                return View(uzivatel);
            }
            else
            {
                // All three entries go through SifrujHeslo, so they are compared against heslo in
                // the same transformed form that sign-in uses.
                string staryHeslo = sifra.SifrujHeslo(formHodnoty["OldPassword"]);
                string novyHeslo = sifra.SifrujHeslo(formHodnoty["NewPassword"]);
                string potvHeslo = sifra.SifrujHeslo(formHodnoty["ConfirmPassword"]);
                bool heslaSeShoduji = false;

                if (ModelState.IsValid)
                {

                    // The user row is loaded again and its stored heslo is compared with the
                    // transformed old password; a mismatch returns at once.
                    if (staryHeslo == dotazyUcet.JeStareHesloSchodne(int.Parse(Session["idUziv"].ToString())).heslo)
                        { heslaSeShoduji = true; }
                    else
                        {
                            heslaSeShoduji = false;
                            ModelState.AddModelError("", "Součastné heslo neodpovídá.");
                            return View(uzivatel); 
                        }
                        // Changes the tracked entity, but the database is written only if Save
                        // runs below.
                        uzivatel.heslo = novyHeslo;
                        // Equal new and confirmation entries give equal transformed strings, so
                        // this comparison matches exactly when the user typed the same text twice.
                        if ((uzivatel.heslo == potvHeslo) && heslaSeShoduji == true)
                        {
                            try
                            {
                                TryUpdateModel(uzivatel.heslo);
                                dotazyUcet.Save();

                                return RedirectToAction("Index", "Ucet");
                            }
                            catch (InvalidOperationException)
                            {
                                return View(uzivatel);
                            }
                        }
                        else { ModelState.AddModelError("", "Nově zadáná hesla si neodpovídají."); }
                    }
                
                // Reached when the new entries differ or ModelState is invalid.
                ControllerHelpers.AddRuleViolations(ModelState, uzivatel.GetRuleViolations());

                return View(uzivatel);
            }
        }

        /// <summary>
        /// Uses the id parameter, not the session, so any user's card can be shown. Each count adds
        /// two separate queries; for example, 3 comments given as winner plus 2 given as exhibitor
        /// make PocetUdelenychKomentaru 5.
        /// </summary>
        public ActionResult UzivatelskaKarta(int id,FormCollection formHodnoty)
        {
            var uziv = dotazyUcet.DejProfilUzivatele(id).ToList();
            ViewBag.PocetUdelenychKomentaru = dotazyKomentare.KomentareUdeleneJakoVyherceAukce(id).Count() + dotazyKomentare.KomentareUdeleneJakoVystavovatel(id).Count();

            ViewBag.PocetOdrzenychKomentaru = dotazyKomentare.KomentareObdrzeneOdVystavovatele(id).Count() + dotazyKomentare.KomentareObdrzeneOdVyhercu(id).Count();

            // KomentarVyber chooses which one of the four lists is loaded; a missing or other
            // value loads none, so only the counts reach the view.
            if (formHodnoty["KomentarVyber"] == "UdeleneJakoVyherce")
            {
                ViewBag.KomentareUdeleneJakoVyherceAukce = dotazyKomentare.KomentareUdeleneJakoVyherceAukce(id).ToList();
            }
            else if (formHodnoty["KomentarVyber"] == "UdeleneJakoVystavovatel")
            {
                ViewBag.KomentareUdeleneJakoVystavovatelAukce = dotazyKomentare.KomentareUdeleneJakoVystavovatel(id).ToList();
            }
            else if (formHodnoty["KomentarVyber"] == "ObdrzeneOdVystavovatele")
            {
                ViewBag.KomentareObdrzeneOdVystavovateleAukce = dotazyKomentare.KomentareObdrzeneOdVystavovatele(id).ToList();
            }
            else if (formHodnoty["KomentarVyber"] == "ObdrzeneOdVyhercu")
            {
                ViewBag.KomentareObdrzeneOdVyhercuAukce = dotazyKomentare.KomentareObdrzeneOdVyhercu(id).ToList();
            }

            return View(uziv);
        }

    }
}
