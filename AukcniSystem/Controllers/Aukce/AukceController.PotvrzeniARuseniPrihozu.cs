/*
 * Handles the confirmation of bids and buy-now purchases, and the cancelling of bids on an
 * auction. A pending bid is kept in Session["Prihoz"]. The GET actions show that bid with the
 * auction's bids, and the POST actions store it and then remove it from Session, so a resubmitted
 * form finds nothing and goes to the home page. To cancel bids, the code loads them through
 * dotazyAukce, checks SmiRusitPrihozy, and deletes each affected bid with its own Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq;
using AukcniSystem.Models;
using AukcniSystem.Models.Aukce;

namespace AukcniSystem.Controllers.Aukce
{
    public partial class AukceController : Controller
    {
        public ActionResult PrihozKupTedka()
        {           
prihozy_aukce prihoz = (prihozy_aukce)Session["Prihoz"];
            ViewBag.AukcePrihazovana = dotazyAukce.AukcePrihozyRuseniPrihozuZobrazeni((int)prihoz.id_aukce).ToList();
            return View(prihoz);
        }
        [HttpPost]
        public ActionResult PrihozKupTedka(FormCollection formHodnoty)
        {
            prihozy_aukce prihoz = (prihozy_aukce)Session["Prihoz"];
            if (prihoz == null)     //formulář odeslaný znovu, nákup už proběhl
                return RedirectToAction("Index", "Home");
            dotazyAukce.UlozPrihozNeboKupTed(prihoz);

            dotazyAukce.Save();
            aukce novaAukce = dotazyAukce.VratAukciPodleID((int)prihoz.id_aukce);

            UpdateModel(novaAukce, new[] { "datum_konec" });   //z formuláře se bere jen konec aukce a ten se hned nastaví na teď
            novaAukce.datum_konec = DateTime.Now;
            dotazyAukce.Save();

            // The bid is removed only after both saves, so the null check above stops a second
            // submission once the purchase is complete.
            Session.Contents.Remove("Prihoz");

            return RedirectToAction("ZobrazAukci", new { id = prihoz.id_aukce.ToString() });
        }

        public ActionResult PrihozAukce()
        {
            prihozy_aukce prihoz = (prihozy_aukce)Session["Prihoz"];

            ViewBag.AukcePrihazovana = dotazyAukce.AukcePrihozyRuseniPrihozuZobrazeni((int)prihoz.id_aukce).ToList();
            return View(prihoz);
        }

        [HttpPost]
        public ActionResult PrihozAukce(FormCollection formHodnoty)
        {
            prihozy_aukce prihoz = (prihozy_aukce)Session["Prihoz"];
            if (prihoz == null)     //formulář odeslaný znovu, příhoz už je uložen
                return RedirectToAction("Index", "Home");

            // The bid is removed before any saving, so a repeated submission hits the null check
            // above instead of storing the same bid again.
            Session.Contents.Remove("Prihoz");

            try
            {
                if (prihoz.cena_po_prihozu < dotazyAukce.CenaAutPrihozMax(prihoz.id_aukce))
                {
                    TempData["Prekonano"] = "Vaše částka byla překonána!";   //přežije přesměrování na detail aukce
                    prihozy_aukce autPrihoz = dotazyAukce.AutomatickePrihozy(prihoz.id_aukce);
                    UpdateModel(autPrihoz, new[] { "cena_po_prihozu" });   //z formuláře se bere jen cena, kterou hned určí automatický příhoz
                    // rozdil compares the two aut_prihazovani limits. Take a new bid at 100. With
                    // an automatic limit of 120 and a new limit of 110, rozdil is 10 and the
                    // automatic bid becomes 105. With limits 120 and 117, rozdil is 3 and the
                    // automatic bid becomes 103. With limits 120 and 130, rozdil is -10, so the
                    // automatic bid stops at 120 and the new bid becomes 130 - 10 + 5 = 125.
                    long rozdil = autPrihoz.aut_prihazovani - prihoz.aut_prihazovani;
                    if (rozdil >= 5)
                        autPrihoz.cena_po_prihozu = prihoz.cena_po_prihozu + 5;
                    else if (rozdil > 0)
                        autPrihoz.cena_po_prihozu = prihoz.cena_po_prihozu + rozdil;
                    else
                    {
                        autPrihoz.cena_po_prihozu = autPrihoz.aut_prihazovani;
                        prihoz.cena_po_prihozu = prihoz.aut_prihazovani + rozdil + 5;
                    }
                    // The automatic bid's new price is saved before the new bid is stored, and
                    // TempData then shows the message on the auction page.
                    dotazyAukce.Save();

                    dotazyAukce.UlozPrihozNeboKupTed(prihoz);
                    dotazyAukce.Save();

                    return RedirectToAction("ZobrazAukci", new { id = prihoz.id_aukce.ToString() });
                }
                else
                {
                    dotazyAukce.UlozPrihozNeboKupTed(prihoz);
                    dotazyAukce.Save();
                }

            }
            catch (Exception)
            {
                // Any exception in the comparison or in the automatic-bid update ends here, and
                // the bid is stored with its price unchanged.
                dotazyAukce.UlozPrihozNeboKupTed(prihoz);
                dotazyAukce.Save();
                return RedirectToAction("ZobrazAukci", new { id = prihoz.id_aukce.ToString() });
            }
        return RedirectToAction("ZobrazAukci", new { id = prihoz.id_aukce.ToString() });
    }

        //příhozy ruší vystavovatel aukce nebo role 1 a 2
        bool SmiRusitPrihozy(long idVystavovatele)
        {
            // Allowed when the auction's issuer id equals Session idUziv, or when Session idRole
            // is 1 or 2; both Session values are parsed as int.
            return idVystavovatele == int.Parse(Session["idUziv"].ToString()) || int.Parse(Session["idRole"].ToString()) == 1 || int.Parse(Session["idRole"].ToString()) == 2;
        }

        public ActionResult ZrusitPrihoz(int id)
        {
            prihozy_aukce prihoz = dotazyAukce.DejPrihozNaAukciPodleID(id);
            if (SmiRusitPrihozy(prihoz.aukce.id_uzivatele))
            {
                return View(prihoz);
            }
            else
            {
                return RedirectToAction("Index", "Home");
            }
        }

        [HttpPost]
        public ActionResult ZrusitPrihoz(FormCollection formHodnoty)
        {
            prihozy_aukce prihoz = dotazyAukce.DejPrihozNaAukciPodleID(int.Parse(formHodnoty["idPrihozuZrusit"]));
            // The permission check is repeated on POST because the bid id comes from the posted
            // form field idPrihozuZrusit.
            if (!SmiRusitPrihozy(prihoz.aukce.id_uzivatele))
            {
                return RedirectToAction("Index", "Home");
            }
            List<prihozy_aukce> prihozy = dotazyAukce.DejPrihozyAukce((int)prihoz.id_aukce).ToList();
            long idAukce = prihoz.id_aukce;     //po smazání příhozu je jeho id_aukce vynulované
            
            // Zruší se příhoz a všechny pozdější, dřívější příhozy zůstávají
            foreach (prihozy_aukce p in prihozy)
            {                
                // The >= comparison includes the chosen bid itself. For example, with bids at
                // 10:00, 10:05 and 10:07 and the 10:05 bid chosen, the last two are deleted, each
                // reloaded by id and saved separately.
                if (p.datum_prihozu >= prihoz.datum_prihozu)
                {
                    prihozy_aukce rusenyPrihoz = dotazyAukce.DejPrihozNaAukciPodleID((int)p.id_prihozu);                    
                    dotazyAukce.ZrusitPrihoz(rusenyPrihoz);                    
                    dotazyAukce.Save();
                }
            }
            return RedirectToAction("ZobrazAukci", new { id = idAukce.ToString() });
        }

        public ActionResult ZrusitVseckyPrihozy(int id)
        {
            ViewBag.CisloAukce = id;
            return View();
        }
    }
}
