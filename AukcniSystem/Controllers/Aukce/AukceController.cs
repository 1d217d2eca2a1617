/*
 * Browses auction categories and runs the multi-step creation of a new auction, storing the
 * choices between steps in Session. Category pages read a category, its direct subcategories and
 * its parent, and keep names in Session for the path shown above the content. Creating an auction
 * takes several requests in order. The GET picker fills category and type drop-downs, its POST
 * copies the chosen ids into Session, and ZalozeniNoveAukce turns those ids into names, then
 * validates the form, saves the auction, its type and its delivery options, and passes the new id
 * on to the photo upload.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Data.Linq;
using System.Web.Mvc;
using AukcniSystem.Models;

namespace AukcniSystem.Controllers.Aukce
{
    public partial class AukceController : Controller
    {
        /// <summary>
        /// Fills the category page from the category with the given id: its name, its direct
        /// subcategories, and the names of its parent and of the category itself for the path kept
        /// in Session.
        /// </summary>
        public ActionResult DejKategorie(int id)    //id - id nadřazené kategorie
        {

            ViewData["hlKat1"] = dotazyMenu.VratHlavniKategorii(id).nazev;                      //nadřazená   
            ViewData["podKatOdkazy1"] = dotazyMenu.DejPrvniPodkategorie(id).ToList();           //podkategorie´

            // The subcategory query runs a second time only to count the rows. A count of zero
            // adds a message, but the page still renders.
            int pocet = dotazyMenu.DejPrvniPodkategorie(id).Count();

            if (pocet == 0)
            {
                ViewBag.NejsouData = "V této kategorii nejsou žádná podkategorie!";
            }

            // Value throws when the category has no parent id, so this action expects a category
            // that sits below a main category.
            long id_hlKat = dotazyMenu.VratHlavniKategorii(id).id_pod_kategorie.Value;
            Session["NejhlavnejsiKategorie"] = dotazyMenu.VratHlavniKategorii((int)id_hlKat).nazev;
            Session["PodKategorieHlavniKategorieCesta"] = dotazyMenu.VratHlavniKategorii(id).nazev;

            return View("DejKategorie");
        }

        //zobrazí aukce podkategorie
        public ActionResult DejAukcePodkategorii(int id)
        {
            //podkategorie
            ViewData["podKatOdkazy1"] = dotazyMenu.DejPrvniPodkategorie(id).ToList();

            //zobrazeni nadrazene kategorie
            ViewData["hlKat"] = dotazyMenu.VratHlavniKategorii(id).nazev;

            //aukce v podkategorii
            ViewData["aukcePodKategorii"] = dotazyAukce.DejAukcePodKategorii(id).ToList();

            //aukce podkategorie modře
            ViewData["podKatOdkazy"] = dotazyMenu.DejPrvniPodkategorie(id).ToList();


            // The break at the end of the try ends the loop after the first subcategory whose
            // session lookup does not throw. A missing "Pod1" + name entry makes ToString throw,
            // and the catch then clears Pod1 and moves on to the next item.
            foreach (kategorie_aukce tt in ViewData["podKatOdkazy1"] as List<kategorie_aukce>)
            {
                try
                {
                    // tt.kategorie_aukce1.nazev                                    - podkategorie
                    //Session["Pod1"]                                              - Podkategorie pro hlavičku nad obsahem kategorie

                    if (Session["Pod1" + tt.kategorie_aukce1.nazev].ToString() == tt.kategorie_aukce1.nazev )
                    {
                        Session["Pod1"] = tt.kategorie_aukce1.nazev ;

                    }
                    break;
                }
                catch (Exception)
                {

                    Session["Pod1"] = null;                                                  

                }

           }


            //když se nemažu Session při novém přejítí
            if (!Equals(Session["Pod1"], ViewData["hlKat"]))
            {

                ViewData["Pod2"] = ViewData["hlKat"];

            }


           
            // After this loop the field holds the id of the last auction in the list. A non-zero
            // value is read below as the subcategory having auctions.
            foreach (Models.aukce item in ViewData["aukcePodKategorii"] as List<aukce>)
            {
                idPosledniAukce = item.id_aukce;
            }

            if (idPosledniAukce != 0) //jestli existuje aukce podkategorii
            {
                foreach (Models.aukce item in ViewData["aukcePodKategorii"] as List<Models.aukce>)
                {
                    ViewData["id" + item.id_aukce] = item.id_aukce;
                    // Each auction adds three more queries, stored under keys built from its id,
                    // for example "MaxCena42" for auction 42, which the view must rebuild.
                    ViewData["MaxCena" + item.id_aukce] = dotazyAukce.DejMaxPrihoz((int)item.id_aukce); //Pro cyklus for var celé znovuuvolané metody nemůžu
                    ViewData["PocPrihozu" + item.id_aukce] = dotazyAukce.PocetPrihozuNaAukci((int)item.id_aukce); //Pro cyklus for var celé znovuuvolané metody nemůžu
                    ViewData["Fotka" + item.id_aukce] = dotazyAukce.DejMiniaturu(item.id_aukce).ToList(); //Pro cyklus for var celé znovuuvolané metody nemůžu
                }

                // The list of auctions is passed as the model as well as in ViewData.
                return View("DejAukcePodkategorii", ViewData["aukcePodKategorii"]);
            }
            else
            {
                ViewBag.NeniAukce = "V kategorii nejsou žádné aukce.";

                return View("DejAukcePodkategorii");
            }

        }


        #region Založení nové aukce

        /// <summary>
        /// Pre-fills the drop-downs for up to four category levels, each starting from the first
        /// item of the level above.
        /// </summary>
        public ActionResult NovaAukceTypyKategorie()
        {

            Models.Kategorie.DropDownListModel hodnotyPrvni = new Models.Kategorie.DropDownListModel();
            
            hodnotyPrvni.HlavniKategorieValue = dotazyMenu.GetHlavniKategorieList();    //Vrací dotazník hlavních kategorií
            
            // Reads the first main category. Unlike the deeper levels, this indexing has no catch
            // around it.
            int idHlavniKategorie = int.Parse(hodnotyPrvni.HlavniKategorieValue[0].Value);              //Id hlavní kategorie

            hodnotyPrvni.PodkategorieValue = dotazyMenu.GetPodKategorieList(idHlavniKategorie);//Vrací dotazník podkategorií              
            try
            {
                int idPodKategorie = int.Parse(hodnotyPrvni.PodkategorieValue[0].Value);            //Id podkategorie
                hodnotyPrvni.PodPodkategorieValue = dotazyMenu.GetPodKategorieList(idPodKategorie);  //Testuju jestli existuje další podkategorie
                // A level with no children gets the single entry returned for 23.
                // ZalozeniNoveAukce treats id 23 as the absence of that level.
                if (hodnotyPrvni.PodPodkategorieValue.Count == 0)                                       //Pokud neexistuje
                {
                    hodnotyPrvni.PodPodkategorieValue = dotazyMenu.GetNeniPodkategorie(23);         //Vrací Položku - Není dál dál
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                hodnotyPrvni.PodPodkategorieValue = dotazyMenu.GetNeniPodkategorie(23);             //U všeho vrací 23 protože je takové id v databázi
            }
            
            try
            {
                int id3PodKategorie = int.Parse(hodnotyPrvni.PodPodkategorieValue[0].Value);        //Id podkategorie
                hodnotyPrvni.TriXPodkategorieValue = dotazyMenu.GetPodKategorieList(id3PodKategorie);//Testuju jestli existuje další podkategorie
                if (hodnotyPrvni.TriXPodkategorieValue.Count == 0)                                       //Pokud neexistuje
                {
                    hodnotyPrvni.TriXPodkategorieValue = dotazyMenu.GetNeniPodkategorie(23);         //Vrací Položku - Není dál dál
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                hodnotyPrvni.TriXPodkategorieValue = dotazyMenu.GetNeniPodkategorie(23);             //U všeho vrací 23 protože je takové id v databázi
            }

            ViewData["DejVseckyTypyAukce"] = dotazyAukce.DejTypyAukci().ToList();   //Do droplistu se vypíšou typy aukcí


            return View(hodnotyPrvni);
        }

        /// <summary>
        /// Copies the chosen type and category ids into Session and redirects, so the creation form
        /// reads them on the next request.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult NovaAukceTypyKategorie(FormCollection formHodnoty)
        {
            #region Zde se scrapnou hodnoty z formuláře pro Populování
            Session["puntikTypyAukce"] = formHodnoty["puntikTypyAukce"];
            Session["idHlavniKategorie"] = formHodnoty["idHlavniKategorie"];
            Session["idPodKategorie"] = formHodnoty["idPodKategorie"];
            Session["idPodPodKatgorie"] = formHodnoty["idPodPodKatgorie"];
            Session["id3PodKatgorie"] = formHodnoty["id3PodKatgorie"];  
            #endregion

            return RedirectToAction("ZalozeniNoveAukce", "Aukce");
        }

        /// <summary>
        /// Needs the Session values set by the POST above. A missing type id makes ToString throw,
        /// and the catch sends the user back to the picker.
        /// </summary>
        public ActionResult ZalozeniNoveAukce()
        {
            #region Zde se Populují Session podkategorií a typu aukce pro Cestu
            try
            {
                int idTypAukce;
                bool typTest = int.TryParse(Session["puntikTypyAukce"].ToString(), out idTypAukce);
                if (typTest)
                {
                    Session["polozkaTypAukce"] = dotazyAukce.VratTypAukce(idTypAukce).typ_aukce_nazev;
                }
            }
            catch (NullReferenceException)
            {

                return RedirectToAction("NovaAukceTypyKategorie", "Aukce");
            }


            int idHKategorie;
            // This lookup has no catch, so a missing main category id in Session throws out of the
            // action.
            bool hKatTest = int.TryParse(Session["idHlavniKategorie"].ToString(), out idHKategorie);
            if (hKatTest)
            {
                Session["HlavniKategorie"] = dotazyMenu.VratHlavniKategorii(idHKategorie).nazev;
            }

            int idPodKategorie;
            bool podKatTest = int.TryParse(Session["idPodKategorie"].ToString(), out idPodKategorie);
            if (podKatTest)
            {
                Session["PodKategorie"] = dotazyMenu.VratHlavniKategorii(idPodKategorie).nazev + " >> ";
            }

            try
            {
                int idPodPodKategorie;
                bool podPodKatTest = int.TryParse(Session["idPodPodKatgorie"].ToString(), out idPodPodKategorie);
                // Id 23 and unparsable text both leave the level name empty, so the path shows
                // nothing for that level.
                if (podPodKatTest && idPodPodKategorie != 23)
                {
                    Session["PodPodKategorie"] = dotazyMenu.VratHlavniKategorii(idPodPodKategorie).nazev + " >>";
                }
                else
                {
                    Session["PodPodKategorie"] = "";
                }
            }
            catch (NullReferenceException)
            {
                Session["PodPodKategorie"] = ""; 
            }

            try
            {
                int id3PodKategorie;
                bool podPodKatTest = int.TryParse(Session["id3PodKatgorie"].ToString(), out id3PodKategorie);
                if (podPodKatTest && id3PodKategorie != 23)
                {
                    Session["3PodKatgorie"] = dotazyMenu.VratHlavniKategorii(id3PodKategorie).nazev; 
                }
                else
                {
                    Session["3PodKatgorie"] = "";
                }
            }
            catch (NullReferenceException)
            {
                Session["3PodKatgorie"] = ""; 
            }


            #endregion

            ViewBag.DobaDodaniHodnoty = dotazyAukce.GetDobaDodaniList();

            // Lists the choices for how long the auction runs. The POST handler reads the chosen
            // value as a whole number of days.
            List<string> délkaTrvaníAukce = new List<string>() {"2","4","6","8","10","12" };

            Session["delkaTrvaniAukce"] = new SelectList(délkaTrvaníAukce);

            Session["VseckyDruhyDoruceni"] = dotazyAukce.GetVseckyDruhyDoruceni().ToList();



            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult ZalozeniNoveAukce(FormCollection formHodnoty)
        {
            // Založení nové aukce, kontrola chybně obsazených polí - ošetření v controlleru
            #region Kontrola validity a úplnosti vyplněných hodnot u aukce
            //Titulek aukce počáteční cena, cena kup teď, Popis, 

            Models.aukce Aukce = new Models.aukce();

            if (formHodnoty["titulek_aukce"] == "")     //Pokud nechám prázdný error
            {
                ViewBag.Titulek = "Titulek nesmí zůstat prázdný!";
            }
            else  //Naplnění daty
            {
                Aukce.titulek_aukce = formHodnoty["titulek_aukce"];
            }
            //Pokud vyplněno Naplním aukci daty
            if (formHodnoty["popis_aukce"] == "")
            {
                ViewBag.Popis = "Popis nesmí zůstat prázdný!";
            }
            else
            {
                Aukce.popis_aukce = formHodnoty["popis_aukce"];
            }
            // Title and description are both checked before returning, so both messages can show
            // together. Only the delivery-time list is reloaded for the re-rendered form.
            if (ViewBag.Titulek != null || ViewBag.Popis != null)   //Prázdný titulek nebo popis - formulář znovu s hláškou
            {
                ViewBag.DobaDodaniHodnoty = dotazyAukce.GetDobaDodaniList();
                return View();
            }


            //Validace pole cena kup teď
            try
            {
                // An empty or non-numeric buy-now price fails the parse, so the field is required
                // as a number, and 0 is accepted.
                Aukce.cena_kup_ted = long.Parse(formHodnoty["cenaKupTedka"]);
            }
            catch (Exception)
            {
                ViewBag.cenaKuptedkaNeni = "Není vyplněna cena kup teď!";
                ViewBag.DobaDodaniHodnoty = dotazyAukce.GetDobaDodaniList();
                return View();
            }
          
            //Validace pole cena Počáteční Log. povinné
            try
            {
                Aukce.pocatecni_cena = long.Parse(formHodnoty["cenaPrihazovani"]);
            }
            catch (Exception)
            {
                ViewBag.cenaPrihazovani = "Není vyplněna počáteční cena!";
                ViewBag.DobaDodaniHodnoty = dotazyAukce.GetDobaDodaniList();
                return View();
            }

            //Validace pole počet kusů  Ošetřeno ve formuláři (required a pattern)
            Aukce.pocet_kusu = int.Parse(formHodnoty["kusyZbozi"]);

            #endregion

            #region Nastavování datumu Nové Aukce
            if (formHodnoty["DatumSiZvolim"] == "ano")
            {
                // The chosen day is parsed at midnight, and the current time of day is added. For
                // example, a chosen day plus a current time of 14:30 starts the auction at 14:30
                // on that day.
                Aukce.datum_zacatek = DateTime.Parse(formHodnoty["datum_zacatek"]) + DateTime.Now.TimeOfDay;
            }

            else
            {
                // Without a chosen date, the auction starts five minutes after submission.
                Aukce.datum_zacatek = DateTime.Now.AddMinutes(5);
            }


            if (formHodnoty["datum_konec"] != "" && formHodnoty["DatumSiZvolim"] == "ano")
            {
                DateTime dt = DateTime.Parse(formHodnoty["datum_zacatek"]) + DateTime.Now.TimeOfDay;
                // The end is the start plus the number of days from the duration field. For
                // example, a start at 14:30 plus 6 gives 14:30 six days later.
                dt = dt.AddDays(int.Parse(formHodnoty["datum_konec"]));
                // Formatting with the general 'G' pattern and parsing the text back drops the
                // fractions of a second and uses the server's current culture for both steps.
                string[] ddStr = dt.GetDateTimeFormats('G');
                Aukce.datum_konec = DateTime.Parse(ddStr[0]);
            }
            else
            {
                DateTime dt =  DateTime.Now;
                dt = dt.AddDays(int.Parse(formHodnoty["datum_konec"]));
                string[] ddStr = dt.GetDateTimeFormats('G');
                Aukce.datum_konec = DateTime.Parse(ddStr[0]);
            }

            #endregion

            // The auction is owned by the signed-in user, so Session["idUziv"] must be set here.
            Aukce.id_uzivatele = long.Parse(Session["idUziv"].ToString());              //Od sem jen povností nutné tagy

            Aukce.id_doba_dodani = int.Parse(formHodnoty["doba_dodani"]);

            // When neither the third nor the fourth level was chosen (null or 23), the auction
            // goes into the first subcategory. The later branches use the third level and then the
            // fourth.
            if ((Session["id3PodKatgorie"] == null || int.Parse(Session["id3PodKatgorie"].ToString()) == 23) && //Podmínky pro nastavení v tabulce podkategorie 
                (Session["idPodPodKatgorie"] == null || int.Parse(Session["idPodPodKatgorie"].ToString()) == 23))
            {

                Aukce.id_kategorie_aukce = int.Parse(Session["idPodKategorie"].ToString()); //Id nejníže zadané podkategorie

            }
            else if ((Session["id3PodKatgorie"] == null || int.Parse(Session["id3PodKatgorie"].ToString()) == 23) &&
                (Session["idPodPodKatgorie"] != null || int.Parse(Session["idPodPodKatgorie"].ToString()) != 23))
            {
                Aukce.id_kategorie_aukce = int.Parse(Session["idPodPodKatgorie"].ToString());
            }
            else
            {
                Aukce.id_kategorie_aukce = int.Parse(Session["id3PodKatgorie"].ToString());
            }


            dotazyAukce.ZalozitAukci(Aukce);
            // Save must run before the type row below reads Aukce.id_aukce, the value it needs
            // from this insert.
            dotazyAukce.Save();                                                         //Uložení do DB tabulky aukce, potřebuju id


            #region Aby nenastal NullRefrenceException Jelikož není napojené přes FK
            /* Jakmile by bylo FK napojeno ve tvorbě na ně, šlo by to sem, ale tohle je takovej 
             * debilní mezikrok, budu to mít ve všech aukcích a i přes ty další controllery (FUJ)
             * Tabulky aukce_doruceni, aukce_typy, a aukce_druh_doruceni*/

            #endregion

            #region Naplnění tabulky DŮLEŽITÉ typ aukce
            Models.aukce_typy Aukce_typy = new Models.aukce_typy();
            Aukce_typy.id_aukce = Aukce.id_aukce;
            Aukce_typy.id_typ_aukce = int.Parse(Session["puntikTypyAukce"].ToString());

            dotazyAukce.UlozeniTypuAukce(Aukce_typy);//Uložení do DB tabulky aukce_typy, typ aukce
            dotazyAukce.Save();
            #endregion

            List<druh_doruceni> vseckyDruhy = dotazyAukce.GetVseckyDruhyDoruceni().ToList(); //Seznam všech doručení

            foreach (druh_doruceni item in vseckyDruhy)  //Pro každý doručení
            {
                #region Uložení do tabulky Typu doručení pro ulození doručení zboží
                // A delivery type is stored only when its checkbox is sent and its price box is
                // filled. For example, "checkbox+3" = "3" and "textbox+3" = "120" saves delivery
                // type 3 at a price of 120.
                if (formHodnoty["checkbox+" + item.id_druh_doruceni] != null &&       //testuje jestli je zaškrtnuté checkbox
                    formHodnoty["textbox+" + item.id_druh_doruceni] != "" &&          //a jestli je vyplněná cena
                    int.Parse(formHodnoty["checkbox+" + item.id_druh_doruceni]) == item.id_druh_doruceni)//Testuje, jestli Label(Cena na textboxu) má ID stejné jako checkbox
                {

                    Models.aukce_druh_doruceni Aukce_druh_doruceni = new Models.aukce_druh_doruceni();
                    Aukce_druh_doruceni.id_druh_doruceni = int.Parse(formHodnoty["checkbox+" + item.id_druh_doruceni]);  //Položím ID druhu doručení z checkboxu
                    Aukce_druh_doruceni.id_aukce = Aukce.id_aukce;                                                      //Položím id aukce pro Foreign key
                    // The price text is parsed as an int, so a non-numeric price throws here after
                    // the auction and its type are already saved.
                    Aukce_druh_doruceni.doruceni_cena = int.Parse(formHodnoty["textbox+" + item.id_druh_doruceni]);     //Uložení ceny doručení z formulářové textové položky

                    dotazyAukce.UlozeniTypuDoruceniKAukci(Aukce_druh_doruceni);//uložení do tabulky aukce_druh_doruceni
                    // Each checked delivery type is saved in its own Save call.
                    dotazyAukce.Save();
                }
                #endregion

            }
            // The photo upload reads the new auction's id from Session to attach the pictures.
            Session["idAukce"] = Aukce.id_aukce;    //Session pro upload foteK aukci

            return RedirectToAction("Upload", "UploadFotky");       //Nasměrování už na založení fotek

        }
        #endregion
          
        /// <summary>
        /// Renders the seller page with no list. The POST overload MujProdej(FormCollection) fills
        /// the list for the chosen status.
        /// </summary>
        public ActionResult MujProdej()
        {



            return View();
        } 

    }
}
