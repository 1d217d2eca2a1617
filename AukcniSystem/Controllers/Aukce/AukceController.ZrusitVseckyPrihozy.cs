/*
 * Deletes every bid on an auction after SmiRusitPrihozy confirms the current user is its issuer or
 * has role 1 or 2. Bids come oldest first from DejPrihozyAukceASC, and each is reloaded by id,
 * deleted and saved on its own. Afterwards the action fills ViewBag with the auction's detail
 * values and ends with a redirect to ZobrazAukci.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using AukcniSystem.Models;
using System.Net.Mail;
using System.Web.Security;
using System.Data.SqlClient;
using System.Web.UI;


namespace AukcniSystem.Controllers.Aukce
{
    public partial class AukceController : Controller
    {
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult ZrusitVseckyPrihozy(int id, FormCollection formHodnoty)
        {
            if (!SmiRusitPrihozy(dotazyAukce.VratAukciPodleID(id).id_uzivatele))
            {
                return RedirectToAction("Index", "Home");
            }
            int pocetPrihozu = dotazyAukce.PocetPrihozuNaAukci(id);
            List<prihozy_aukce> prihozy = dotazyAukce.DejPrihozyAukceASC(id).ToList();
            // With no bids the loop is skipped and nothing is saved.
            if (pocetPrihozu >= 1)
            {
                foreach (prihozy_aukce o in prihozy)
                {
                    prihozy_aukce prihoz = dotazyAukce.DejPrihozNaAukciPodleID((int)o.id_prihozu);
                    dotazyAukce.ZrusitPrihoz(prihoz);
                    dotazyAukce.Save();
                }
            }

            aukce auk = dotazyAukce.VratAukciPodleID(id);
            // An end time already in the past shows the text Aukce Ukončena in place of the date.
            if (auk.datum_konec < DateTime.Now)
            {
                ViewBag.DatumKonec = "Aukce Ukončena";
            }
            else
            {
                ViewBag.DatumKonec = auk.datum_konec.ToString();
            }

            // pocetPrij counts the bids left after deletion and drives the branches below. Start
            // price 0 with buy-now 50 gives neniPrihazovani. Start 10 with buy-now 50 gives 3
            // without bids and 4 with bids. Start 10 with a null buy-now price gives 1, since
            // comparisons with null are false. Start 0 with buy-now 0 gives 2. Start 0 with null
            // buy-now and no bids gives 0.
            var pocetPrij = dotazyAukce.DejPrihozyAukce(id).Count();

            //tlačítka kup teď a přihoď pokud je nulová cena tak je to jen tlačítko kup teď
            if (auk.pocatecni_cena == 0 && auk.cena_kup_ted >= 1)
            {
                ViewBag.HodnotaIf = "neniPrihazovani";
                ViewBag.CenaKupTed = auk.cena_kup_ted.ToString();
            }
            else if (auk.pocatecni_cena >= 1 && auk.cena_kup_ted >= 1)
            {
                if (pocetPrij != 0)
                {
                    ViewBag.HodnotaIf = "4";
                    ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";

                }
                else
                {
                    ViewBag.HodnotaIf = "3";
                    ViewBag.CenaKupTed = auk.cena_kup_ted.ToString();
                }

            }
            else if (auk.pocatecni_cena >= 1 || pocetPrij != 0)
            {
                ViewBag.HodnotaIf = "1";
                ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
            }
            else if (auk.cena_kup_ted == 0 || pocetPrij != 0)
            {
                ViewBag.HodnotaIf = "2";
                ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
            }
            else
            {
                ViewBag.HodnotaIf = "0";
                ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
            }

            // NejmensiPrihoz is the highest bid plus this step, so a highest bid of 100 gives 105.
            int krokPrihozu = 5;
            ViewBag.PocetPrihozu = dotazyAukce.DejPrihozyAukce(id).ToList().Count;
            ViewBag.PrihozyNaAukci = dotazyAukce.DejPrihozyAukce(id).ToList();
            ViewBag.DruhyDoruceniAukce = dotazyAukce.DejDruhyDoruceniAukce(id).ToList();
            ViewBag.PocetPrihozu = dotazyAukce.PocetPrihozuNaAukci(id);
            ViewBag.PocetKomentaruVystavovatele = dotazyAukce.PocetKomentaruVystavovatele((int)auk.id_uzivatele).ToString();
            ViewBag.MestoVystavovatele = dotazyAukce.DejMestoDoAukce((int)auk.id_uzivatele).ToList();
            ViewBag.MaxPrihoz = dotazyAukce.DejMaxPrihoz(id);
            ViewBag.NejmensiPrihoz = ViewBag.MaxPrihoz + krokPrihozu;
            ViewBag.DobaDodani = dotazyAukce.VratDobuDodaniZbozi(auk.id_doba_dodani).doba_dodani_nazev;
            ViewBag.Fotky = dotazyAukce.DejFotkyKAukci(id).ToList();

           
            return RedirectToAction("ZobrazAukci");
        }
    }
}
