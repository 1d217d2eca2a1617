using System;
using System.Web;
using System.Web.Mvc;
using System.Linq;
using AukcniSystem.Models;




namespace AukcniSystem.Controllers.Aukce
{
    public partial class AukceController : Controller
    {
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult ZobrazAukci(int id, FormCollection formHodnoty)
        {
            prihozy_aukce prihoz = new prihozy_aukce();
            aukce aukce = dotazyAukce.VratAukciPodleID(id);

            try
            {
                long maxPrihoz = dotazyAukce.DejMaxPrihoz(id);
                int krokPrihozu = 5;
                long minPrihoz = maxPrihoz + krokPrihozu;


                // Pokud byla zadaná cena pro příhoz
                if (formHodnoty["minPrihoz"] != null && aukce.pocatecni_cena <= int.Parse(formHodnoty["minPrihoz"]) && int.Parse(formHodnoty["minPrihoz"]) >= minPrihoz)
                {
                    long cenaAutoPrihoz;
                    try
                    {
                        cenaAutoPrihoz = dotazyAukce.CenaAutPrihozMax(id);
                    }
                    catch (Exception)
                    {
                        cenaAutoPrihoz = 0;
                    }

                    // Když už byla příhoz na aukci přidán automatický příhoz tak se ke hodnotě mínimálního příhozu přičte krok a porovnáná se s max automatickým příhozem
                    if (int.Parse(formHodnoty["minPrihoz"]) >= minPrihoz && int.Parse(formHodnoty["minPrihoz"]) < cenaAutoPrihoz)
                    {
                        prihoz.aut_prihazovani = int.Parse(formHodnoty["minPrihoz"]);
                        prihoz.cena_po_prihozu = int.Parse(formHodnoty["minPrihoz"]);
                    }

                    // Jinak se cena po příhozu nastaví na minimální příhoz
                    else
                    {
                        prihoz.cena_po_prihozu = minPrihoz;
                        prihoz.aut_prihazovani = int.Parse(formHodnoty["minPrihoz"]);
                    }

                    // Hodnoty převedeme do objektu z formuláře a jdeme na potvrzení příhozu
                    prihoz.datum_prihozu = DateTime.Now;
                    prihoz.id_aukce = id;
                    prihoz.id_uzivatele = int.Parse(Session["idUziv"].ToString());
                    prihoz.je_cena_kup_ted = "ne";
                    Session["Prihoz"] = prihoz;
                    return RedirectToAction("PrihozAukce");
                }

                //Pokud se zobrazí stránka tak došlo k přesměrování s jiné metody, nebo se akce spustí poprvé

                // Spustila se akce kup teď
                if (formHodnoty["CenaKupTed"] != null && aukce.cena_kup_ted >= 1)
                {
                    prihoz.cena_po_prihozu = (long)aukce.cena_kup_ted;
                    prihoz.datum_prihozu = DateTime.Now;
                    prihoz.id_aukce = id;
                    prihoz.id_uzivatele = int.Parse(Session["idUziv"].ToString());
                    prihoz.je_cena_kup_ted = "ano";
                    Session["Prihoz"] = prihoz;
                    return RedirectToAction("PrihozKupTedka");
                }


                // Akce je ukončena, už nemůže být odeslán žádný příhoz pokud není nastaven rozdíl datumů v akci
                aukce zobrazAukci = dotazyAukce.VratAukciPodleID(id);
                ViewBag.DatumKonec = zobrazAukci.datum_konec < DateTime.Now ? "Aukce Ukončena" : zobrazAukci.datum_konec.ToString();


                // Proměnná rozhodující o stavu aukce a buttonů v aukci
                // 1. Pokud jsou nastaveny obě hodnoty na NULL na aukci jsou nastaveny buttony pro vystavovatele
                // 2. Pokud je nastavena cena KupTed >= 1 a není nastaven příhoz >= 1 mohou vidět aukci pouze uživatelé
                // 3. Pokud je nastaven příhoz >= 1 a není nastavena cena KupTed <= 0 tak mohou vidět aukci pouze uživatelé
                // 4. Pokud je nastaven příhoz >= 1 a je nastavena cena KupTed >= 1 přepíše se na stav 3, tzn.  tak mohou vidět aukci pouze uživatelé
                // 5. Pokud je nastaven příhoz <= 0 a je nastavena cena KupTed <= 0 mohou aukci vidět všichni


                // Prvně se spočítají příhozy
                int pocetPrihozu = dotazyAukce.DejPrihozyAukce(id).Count();


                // Pokud není nastavena počáteční cena a je nastavena cena KupTed, nelze přihazovat
                if (zobrazAukci.pocatecni_cena == 0 && zobrazAukci.cena_kup_ted >= 1)
                {
                    ViewBag.HodnotaIf = "neniPrihazovani";
                    ViewBag.CenaKupTed = zobrazAukci.cena_kup_ted.ToString();
                }


                // Pokud nebyl zadán příhoz a je nastavena cena KupTed tak mohou aukci vidět pouze uživatelé
                else if (zobrazAukci.pocatecni_cena >= 1 && zobrazAukci.cena_kup_ted >= 1)
                {
                    if (pocetPrihozu != 0)
                    {
                        ViewBag.HodnotaIf = "4";
                        ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
                    }
                    else
                    {
                        ViewBag.HodnotaIf = "3";
                        ViewBag.CenaKupTed = zobrazAukci.cena_kup_ted.ToString();
                    }
                }

                // Pokud byla pocátecní cena nastavena >= 1 a cena KupTed <= 0  zobrazí se button pouze pro uživatele
                else if (zobrazAukci.pocatecni_cena >= 1 || pocetPrihozu > 0)
                {
                    ViewBag.HodnotaIf = "1";
                    ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
                }

                // Pokud cena kup teď = 0! a zbylé hodnoty <= 0 zobrazí se button pro vystavovatele
                else if (zobrazAukci.cena_kup_ted == 0 || pocetPrihozu > 0)
                {
                    ViewBag.HodnotaIf = "2";
                    ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
                }

                // Pokud nejsou nastaveny ani jedny údaje a zbyly NULL zobrazí se button pouze vystavovateli aukce
                else
                {
                    ViewBag.HodnotaIf = "0";
                    ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
                }


                ViewBag.PocetPrihozu = dotazyAukce.DejPrihozyAukce(id).ToList().Count;
                ViewBag.PrihozyNaAukci = dotazyAukce.DejPrihozyAukce(id).ToList();
                ViewBag.DruhyDoruceniAukce = dotazyAukce.DejDruhyDoruceniAukce(id).ToList();
                ViewBag.PocetPrihozu = dotazyAukce.PocetPrihozuNaAukci(id);
                ViewBag.PocetKomentaruVystavovatele = dotazyAukce.PocetKomentaruVystavovatele((int)zobrazAukci.id_uzivatele).ToString();
                ViewBag.MestoVystavovatele = dotazyAukce.DejMestoDoAukce((int)zobrazAukci.id_uzivatele).ToList();
                ViewBag.MaxPrihoz = dotazyAukce.DejMaxPrihoz(id);
                ViewBag.NejmensiPrihoz = ViewBag.MaxPrihoz + krokPrihozu;


                ViewBag.Fotky = dotazyAukce.DejFotkyKAukci(id).ToList();
                ViewBag.DobaDodani = dotazyAukce.VratDobuDodaniZbozi(zobrazAukci.id_doba_dodani).doba_dodani_nazev;
                return View(zobrazAukci);
            }
            catch (Exception)
            {
                #region Catch Statement
                //Když se vyhodí výjimka v celém vypočtu nebo nastane jiná výjimka než tato

                #region Kontrola zadání hodnoty

                // Prázdná částka, nebo částka přihlášeného uživatele, kterou nešlo přetypovat, je špatně zadaná hodnota; jinak chybí přihlášení
                if (formHodnoty["minPrihoz"] == "" || Session["idUziv"] != null)
                    ViewBag.HodnotaSpatna = "Špatně zadaná hodnota!";
                else
                    ViewBag.Prihlaseni = "Pro příhoz musíte být přihlášen!";

                #endregion



                #region Kontrola zobrazení stránky kvůli buttonům
                aukce zobrazAukci = dotazyAukce.VratAukciPodleID(id);
                ViewBag.DatumKonec = zobrazAukci.datum_konec < DateTime.Now ? "Aukce Ukončena" : zobrazAukci.datum_konec.ToString();

                int pocetPrihozu = dotazyAukce.DejPrihozyAukce(id).Count();

                // Pokud není nastavena počáteční cena a je nastavena cena KupTed, nelze přihazovat
                if (zobrazAukci.pocatecni_cena == 0 && zobrazAukci.cena_kup_ted >= 1)
                {
                    ViewBag.HodnotaIf = "neniPrihazovani";
                    ViewBag.CenaKupTed = zobrazAukci.cena_kup_ted.ToString();
                }


                // Pokud nebyl zadán příhoz a je nastavena cena KupTed tak mohou aukci vidět pouze uživatelé
                else if (zobrazAukci.pocatecni_cena >= 1 && zobrazAukci.cena_kup_ted >= 1)
                {
                    if (pocetPrihozu != 0)
                    {
                        ViewBag.HodnotaIf = "4";
                        ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
                    }
                    else
                    {
                        ViewBag.HodnotaIf = "3";
                        ViewBag.CenaKupTed = zobrazAukci.cena_kup_ted.ToString();
                    }
                }

                // Pokud byla pocátecní cena nastavena >= 1 a cena KupTed <= 0  zobrazí se button pouze pro uživatele
                else if (zobrazAukci.pocatecni_cena >= 1 || pocetPrihozu > 0)
                {
                    ViewBag.HodnotaIf = "1";
                    ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
                }

                // Pokud cena kup teď = 0! a zbylé hodnoty <= 0 zobrazí se button pro vystavovatele
                else if (zobrazAukci.cena_kup_ted == 0 || pocetPrihozu > 0)
                {
                    ViewBag.HodnotaIf = "2";
                    ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
                }

                // Pokud nejsou nastaveny ani jedny údaje a zbyly NULL zobrazí se button pouze vystavovateli aukce
                else
                {
                    ViewBag.HodnotaIf = "0";
                    ViewBag.CenaKupTed = "Neni nastavena cena kup teď nebo již bylo na aukci přihozeno!";
                }


                #endregion




                ViewBag.PocetPrihozu = dotazyAukce.DejPrihozyAukce(id).ToList().Count;
                ViewBag.PrihozyNaAukci = dotazyAukce.DejPrihozyAukce(id).ToList();
                ViewBag.DruhyDoruceniAukce = dotazyAukce.DejDruhyDoruceniAukce(id).ToList();
                ViewBag.PocetPrihozu = dotazyAukce.PocetPrihozuNaAukci(id);
                ViewBag.PocetKomentaruVystavovatele = dotazyAukce.PocetKomentaruVystavovatele((int)zobrazAukci.id_uzivatele).ToString();
                ViewBag.MestoVystavovatele = dotazyAukce.DejMestoDoAukce((int)zobrazAukci.id_uzivatele).ToList();
                ViewBag.MaxPrihoz = dotazyAukce.DejMaxPrihoz(id);
                ViewBag.NejmensiPrihoz = ViewBag.MaxPrihoz + 5;
                ViewBag.DobaDodani = dotazyAukce.VratDobuDodaniZbozi(zobrazAukci.id_doba_dodani).doba_dodani_nazev;
                ViewBag.Fotky = dotazyAukce.DejFotkyKAukci(id).ToList();
                #endregion

                return View(zobrazAukci);
            }
        }
    }
}
