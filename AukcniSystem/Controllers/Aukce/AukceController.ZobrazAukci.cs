/*
 * Loads an auction by id and prepares everything its detail view shows. The end date is split into
 * separate parts with a zero-based month, and the end-date text depends on whether the auction has
 * ended. A state code and a buy-now text are chosen from the starting price, the buy-now price and
 * the bid count. Bids, delivery types, seller data, the minimum next bid, delivery time and photos
 * are then put in ViewBag, and the auction itself is passed as the view model.
 */
using AukcniSystem.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace AukcniSystem.Controllers.Aukce
{
    public partial class AukceController : Controller
    {
        public ActionResult ZobrazAukci(int id)
        {
            var aukce = dotazyAukce.VratAukciPodleID(id);
            string rok = aukce.datum_konec.ToString("yyyy");
            string mesic = aukce.datum_konec.ToString("MM");
            // The view receives the month counted from zero, so an end date in March ("03") is
            // stored as 2.
            int mesicOdNuly = int.Parse(mesic) - 1;
            string den = aukce.datum_konec.ToString("dd");
            string hodiny = aukce.datum_konec.ToString("HH");
            string minuty = aukce.datum_konec.ToString("mm");
            string sekundy = aukce.datum_konec.ToString("ss");
            ViewData["rok"] = rok;
            ViewData["mesic"] = mesicOdNuly;
            ViewData["den"] = den;
            ViewData["hodiny"] = hodiny;
            ViewData["minuty"] = minuty;
            ViewData["sekundy"] = sekundy;
            // Compares against local server time, so an auction whose end has passed shows the
            // ended text instead of its date.
            if (aukce.datum_konec < DateTime.Now)
            {
                ViewBag.DatumKonec = "Aukce Ukončena";
            }
            else
            {
                ViewBag.DatumKonec = aukce.datum_konec.ToString();
            }
            var pocetPrihozu = dotazyAukce.DejPrihozyAukce(id).Count();
            // A zero starting price with a buy-now price of at least 1 means no bidding, only
            // direct purchase.
            if(aukce.pocatecni_cena == 0 && aukce.cena_kup_ted >= 1)
            {
                ViewBag.HodnotaIf = "neniPrihazovani";
                ViewBag.CenaKupTed = aukce.cena_kup_ted.ToString();
            }
            else
            {
                // With both prices set, buy-now is offered ("3") only while no bids exist; after
                // the first bid the code becomes "4".
                if(aukce.pocatecni_cena >= 1 && aukce.cena_kup_ted >= 1)
                {
                    if (pocetPrihozu != 0)
                    {
                        ViewBag.HodnotaIf = "4";
                        ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
                    }
                    else
                    {
                        ViewBag.HodnotaIf = "3";
                        ViewBag.CenaKupTed = aukce.cena_kup_ted.ToString();
                    }
                    
                }
                else if(aukce.pocatecni_cena >= 1 || pocetPrihozu != 0)
                {
                    ViewBag.HodnotaIf = "1";
                    ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
                }
                else if(aukce.cena_kup_ted == 0 || pocetPrihozu != 0)
                {
                    ViewBag.HodnotaIf = "2";
                    ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
                }
                else
                {
                    ViewBag.HodnotaIf = "0";
                    ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
                }
            }
            // The next bid must exceed the current highest one by this step, so a highest bid of
            // 100 gives 105.
            int krokPrihozu = 5;
            ViewBag.PrihozyNaAukci = dotazyAukce.DejPrihozyAukce(id).ToList();
            ViewBag.PocetPrihozu = dotazyAukce.DejPrihozyAukce(id).ToList().Count;
            ViewBag.DruhyDoruceniAukce = dotazyAukce.DejDruhyDoruceniAukce(id).ToList();
            ViewBag.PocetPrihozu = dotazyAukce.PocetPrihozuNaAukci(id);
            // Comment count and city are looked up by the seller's user id, not by the auction id.
            ViewBag.PocetKomentaruVystavovatele = dotazyAukce.PocetKomentaruVystavovatele((int)aukce.id_uzivatele).ToString();
            ViewBag.MestoVystavovatele = dotazyAukce.DejMestoDoAukce((int)aukce.id_uzivatele).ToList();
            ViewBag.MaxPrihoz = dotazyAukce.DejMaxPrihoz(id);
            ViewBag.NejmensiPrihoz = (ViewBag.MaxPrihoz + krokPrihozu);
            ViewBag.DobaDodani = dotazyAukce.VratDobuDodaniZbozi(aukce.id_doba_dodani).doba_dodani_nazev;
            ViewBag.Fotky = dotazyAukce.DejFotkyKAukci(id).ToList();
            return View(aukce);
        }
    }
}
