/*
 * Handles auction and user searches in an ASP.NET MVC site. The GET actions fill a user combo box
 * from HledaniDotazy. The POST actions choose a query from the "Hledani" form field, store its
 * results in Session["hledani"] and redirect to a results action. Session["hledani"] ends up
 * holding either a list of results or a Czech not-found message, so the results page has to cope
 * with both. The auction results action also loads a thumbnail for each stored auction into
 * ViewData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using AukcniSystem.Models;

namespace AukcniSystem.Controllers.Hledani
{
    public class HledaniController : Controller
    {
        // Vytváří instanci dotazy pro vyhledávání
        AukcniSystem.Models.Hledani.HledaniDotazy dotazyHledani = new Models.Hledani.HledaniDotazy();

        // GET: /Hledani/HledaniAukce
        public ActionResult HledaniAukce()
        {
            // ToList runs the query now, so the view gets a finished list rather than a deferred
            // query.
            ViewBag.UzivateleCombo = dotazyHledani.DejVseckyUzivatele().ToList();

            return View();
        }

        // POST: /Hledani/HledaniAukce
        [HttpPost]
        public ActionResult HledaniAukce(FormCollection formHodnoty)
        {
            // Stays empty and is only used as route values in the fallback branch.
            aukce aukce = new aukce();

            //hledani aukce podle cisla
            if (formHodnoty["Hledani"] == "dleCisla")
            {
                try
                {
                    // int.Parse throws on empty, missing or non-numeric input, so the catch below
                    // shows the form again with an error. The query then runs a second time for
                    // Count.
                    Session["hledani"] = dotazyHledani.HledejAukciPodleCisla(int.Parse(formHodnoty["editorDleCisla"])).ToList();

                    var pocetPrvku = dotazyHledani.HledejAukciPodleCisla(int.Parse(formHodnoty["editorDleCisla"])).Count();

                    // With zero hits the stored list is replaced by a message string. Both
                    // branches redirect to the same action, so the results page must tell a List
                    // from a string.
                    if (pocetPrvku == 0)
                    {
                        Session["hledani"] = "Aukce nebyly nalezeny!";

                        return RedirectToAction("HledaniVysledkyAukce", "Hledani");
                    }
                    else
                    {
                        return RedirectToAction("HledaniVysledkyAukce", "Hledani");
                    }
                }
                catch (Exception)
                {
                    // ViewBag does not carry over between requests, so the combo box has to be
                    // filled again before the form is shown again.
                    ViewBag.UzivateleCombo = dotazyHledani.DejVseckyUzivatele().ToList();
                    ViewBag.ChybaCisla = "Špatná hodnota!";

                    return View();
                }
            }
            //hledani podle titulku aukce
            else if (formHodnoty["Hledani"] == "dleTitulku")
            {
                try
                {
                    Session["hledani"] = dotazyHledani.HledejAukciPodleTitulkuAukce(formHodnoty["editorDleTitulku"]).ToList();

                    var pocetPrvku = dotazyHledani.HledejAukciPodleTitulkuAukce(formHodnoty["editorDleTitulku"]).Count();

                    if (pocetPrvku == 0)
                    {
                        Session["hledani"] = "Aukce nebyly nalezeny!";

                        return RedirectToAction("HledaniVysledkyAukce", "Hledani");
                    }
                    else
                    {
                        return RedirectToAction("HledaniVysledkyAukce", "Hledani");
                    }
                }
                catch (Exception)
                {
                    ViewBag.UzivateleCombo = dotazyHledani.DejVseckyUzivatele().ToList();
                    // Clears the number error so that only the title error is shown.
                    ViewBag.ChybaCisla = "";
                    ViewBag.ChybaTitulku = "Špatná hodnota!";

                    return View();
                }
               
            }
            //zobrazeni aukci podle prodejce
            else if (formHodnoty["Hledani"] == "dleUzivatele")
            {
                // This branch has no try, so any exception from the query reaches the caller
                // unhandled.
                Session["hledani"] = dotazyHledani.HledejAukciDleUzivatele(formHodnoty["combobox"]).ToList();
                var pocetPrvku = dotazyHledani.HledejAukciDleUzivatele(formHodnoty["combobox"]).Count();
        
                if (pocetPrvku == 0)
                {
                    Session["hledani"] = "Aukce nebyly nalezeny!";

                    // RedirectToAction turns the public properties of the routeValues object into
                    // query values. For the 22-character message this gives Length=22; for a list
                    // it gives Capacity and Count.
                    return RedirectToAction("HledaniVysledkyAukce", "Hledani", Session["hledani"]);
                }
                else
                {
                    ViewBag.Vyraz = formHodnoty["editorDleUzivatele"];

                    return RedirectToAction("HledaniVysledkyAukce", "Hledani", Session["hledani"]);
                }

            }
            //nejaky vyraz se neshoduje
            else
            {
                // Session["hledani"] is not touched here, so the results page shows whatever an
                // earlier search stored.
                ViewData["hledani"] = "Něco je špatně";

                return RedirectToAction("HledaniVysledkyAukce", "Hledani", aukce);
            }
        }

        // GET: /Hledani/HledaniVysledkyAukce
        public ActionResult HledaniVysledkyAukce()
        {
            try
            {
                // When the session holds the message string or nothing, "as" yields null and
                // foreach throws. The catch then renders the view without thumbnails. For an
                // auction with id 7 the thumbnail list is stored under "min7".
                foreach (var item in Session["hledani"] as List<aukce>)
                {
                    //prida hodnotu do viewbagu
                    ViewData["min" + item.id_aukce] = dotazyHledani.VratMiniaturu(item.id_aukce).ToList();
                }

                return View();
            }
            catch (Exception)
            {
                return View();
            }
        }

        // GET: /Hledani/HledaniUzivatele
        public ActionResult HledaniUzivatele()
        {
            ViewBag.UzivateleCombo = dotazyHledani.DejVseckyUzivatele().ToList();

            return View();
        }

        // POST: /Hledani/HledaniUzivatele
        [HttpPost]
        public ActionResult HledaniUzivatele(FormCollection formHodnoty)
        {
            // Chooses a user search mode from the "Hledani" field: by nick, by first and last
            // name, or by city.
            if (formHodnoty["Hledani"] == "dleNicku")
            {
                try
                {
                    // The nick comes from the combo box, not from a text editor.
                    Session["hledani"] = dotazyHledani.HledejUzivateleDleNicku(formHodnoty["combobox"]).ToList();

                    var pocetPrvku = dotazyHledani.HledejUzivateleDleNicku(formHodnoty["combobox"]).Count();

                    if (pocetPrvku == 0)
                    {
                        Session["hledani"] = "Uživatel nebyl nalezen!";
                        return RedirectToAction("HledaniVysledkyUzivatel", "Hledani");
                    }
                    else
                    {
                        return RedirectToAction("HledaniVysledkyUzivatel", "Hledani");
                    }
                }
                catch (Exception)
                {
                    ViewBag.UzivateleCombo = dotazyHledani.DejVseckyUzivatele().ToList();
                    ViewBag.ChybaCombo = "Špatná hodnota!";

                    return View();
                }
                
            }
            else if (formHodnoty["Hledani"] == "dleJmena")
            {
                try
                {
                    // First name and surname are sent as two separate form fields to one query.
                    Session["hledani"] = dotazyHledani.HledejUzivateleDleJmenaPrijmeni(formHodnoty["editorDleJmena"], formHodnoty["editorDlePrijmeni"]).ToList();

                    var pocetPrvku = dotazyHledani.HledejUzivateleDleJmenaPrijmeni(formHodnoty["editorDleJmena"], formHodnoty["editorDlePrijmeni"]).Count();

                    if (pocetPrvku == 0)
                    {
                        Session["hledani"] = "Uživatel nebyl nalezen!";
                        
                        return RedirectToAction("HledaniVysledkyUzivatel", "Hledani");
                    }
                    else
                    {
                        return RedirectToAction("HledaniVysledkyUzivatel", "Hledani");
                    }
                }
                catch (Exception)
                {
                    ViewBag.UzivateleCombo = dotazyHledani.DejVseckyUzivatele().ToList();
                    ViewBag.ChybaJmena = "Špatná hodnota!";

                    return View();
                }
                
            }
            //hledani uzivatele podle mesta
            else if (formHodnoty["Hledani"] == "dleMesta")
            {
                // This branch has no try, so a failing query is not turned into a form error.
                Session["hledani"] = dotazyHledani.HledejUzivateleDleMesta(formHodnoty["editorDleMesta"]).ToList();
                var pocetPrvku = dotazyHledani.HledejUzivateleDleMesta(formHodnoty["editorDleMesta"]).Count();

                if (pocetPrvku == 0)
                {
                    Session["hledani"] = "Uživatel nebyl nalezen!";
                   
                   return RedirectToAction("HledaniVysledkyUzivatel", "Hledani");
                }
                else
                {
                    ViewBag.Vyraz = formHodnoty["editorDleUzivatele"];

                    return RedirectToAction("HledaniVysledkyUzivatel", "Hledani");
                }

            }
            else
            {
                // Like the auction fallback, this leaves the previous session results in place and
                // redirects.
                ViewData["hledani"] = "Něco je špatně";

                return RedirectToAction("HledaniVysledkyUzivatel", "Hledani");
            }
        }

        // GET: /Hledani/HledaniVysledkyUzivatel
        public ActionResult HledaniVysledkyUzivatel()
        {
            // Builds no model. Results reach this request only through Session["hledani"], set by
            // the POST action.
            return View();
        }
    }
}
