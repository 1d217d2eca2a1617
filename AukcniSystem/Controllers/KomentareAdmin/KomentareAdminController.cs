/*
 * Admin pages for managing comment types and the comments that auction winners and exhibitors give
 * each other, all going through the one KomentareAdminDotazy object held in a field. Most actions
 * come in GET/POST pairs. The GET loads an entity by id and shows a form or confirmation page. The
 * POST loads the same entity again, changes, adds or removes it, calls Save and redirects to a
 * list. Validation always follows one pattern: IsValid decides between Save-and-redirect and
 * copying GetRuleViolations into ModelState to show the form again. Browsing comments goes from
 * KomentareUzivatelu, where a user is picked, to VypisKomentaru, which shows counts and then one
 * chosen group of that user's comments.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using AukcniSystem.Models;
using AukcniSystem.Models.KomentareAdmin;
using AukcniSystem.Helper;

namespace AukcniSystem.Controllers.KomentareAdmin
{
    //každá metoda v controlleru musí mít pohled, jinak aplikace spadne
    public class KomentareAdminController : Controller
    {
        /// <summary>
        /// One query object per controller instance; MVC creates a controller per request, so every
        /// action reads and writes through this single object and its Save commits whatever the
        /// earlier calls in the same action queued.
        /// </summary>
        KomentareAdminDotazy dotazyKomentareAdmin = new KomentareAdminDotazy();

        #region Akce_pro_Prohlízení,Smazání,Editaci_Typu_Komentáře
        //tato metoda načte view pro prohlížení typů komentářů
        public ActionResult TypyKomentaru()
        {
            // ToList runs the query here, so the view gets a finished list rather than a query
            // that would run while rendering.
            var seznamTypuKomentaru = dotazyKomentareAdmin.DejVseckyTypyKomentaru().ToList(); //přiřazení seznamu všech typů komentářů do proměnné seznam
            return View(seznamTypuKomentaru); //poslání tohoto seznamu viewstránce
        }
        #endregion

        #region Akce_pro_Přidělení_Komentáře
        //formulář s tvorbou submitne request post verb requestu
        public ActionResult VytvorTypKomentare()
        {
            return View();
        }
        //představuje requestovou metodu POST
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult VytvorTypKomentare(FormCollection formHodnoty)
        {
            //instance typu komentáře který bude mít zadané parametry
            typ_komentare novyTypKomentare = new typ_komentare();

            //vytvoření objektu s Formuláře 
            novyTypKomentare.nazev_typu_komentare = formHodnoty["nazev_typu_komentare"];
            novyTypKomentare.popis_typu_komentare = formHodnoty["popis_typu_komentare"];
            //pokud je objekt v pořádku
            if (novyTypKomentare.IsValid)
            {
                // The new type is only handed over here; it reaches the database when Save is
                // called right after, and a redirect follows so that refreshing the list page does
                // not post the form again.
                dotazyKomentareAdmin.UlozTypKomentare(novyTypKomentare); //předání objektu na uložení
                dotazyKomentareAdmin.Save(); //commit zpět do databáze
                //return redirect to action vrací návratovou hodnotu pro jinou url, v tomto případě 
                return RedirectToAction("TypyKomentaru"); //přesměrování na seznam typů komentářů
            }
            else //pokud není objekt v pořádku, tzn. nejsou vyplněné proměnné, pak je formulář znovu posván zpět
            {
                // Each rule violation is put into ModelState so the view can show it by its field,
                // and the unsaved object goes back so the form keeps what was typed.
                ControllerHelpers.AddRuleViolations(ModelState, novyTypKomentare.GetRuleViolations());
                return View(novyTypKomentare);
            }
        }
        #endregion

        #region Akce pro Editaci typu komentáře
        //formulář s tvorbou submitne request post verb requestu
        public ActionResult EditovatTypKomentare(int id)
        {
            //načtení typu komentáře se zjištěným ID
            typ_komentare typKomentare = dotazyKomentareAdmin.DejTypKomentarePodleID(id);

            return View(typKomentare);
        }
        //představuje requestovou metodu POST
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult EditovatTypKomentare(int id, FormCollection formHodnoty)
        {
            //zjistí se vybraný typ komentáře se zadaným ID
            typ_komentare vybranyKomentar = dotazyKomentareAdmin.DejTypKomentarePodleID(id);
            // UpdateModel copies form values whose names match properties onto the loaded entity;
            // if binding fails it throws InvalidOperationException, so IsValid is checked only
            // after binding succeeded.
            UpdateModel(vybranyKomentar);
            //pokud je objekt v pořádku
            if (vybranyKomentar.IsValid)
            {
                // No add call is needed for an edit: Save on the same query object that loaded the
                // type stores the changed values.
                dotazyKomentareAdmin.Save();
                return RedirectToAction("TypyKomentaru"); //přesměrování na seznam typů komentářů
            }
            else //pokud není objekt v pořádku, tzn. nejsou vyplněné proměnné, pak je formulář znovu posván zpět
            {
                // Same error path as in creation, but the object passed back is the loaded entity
                // with the rejected values already applied.
                ControllerHelpers.AddRuleViolations(ModelState, vybranyKomentar.GetRuleViolations());
                return View(vybranyKomentar);
            }
        }
        #endregion

        #region Akce pro Smazání typu komentáře
        /// <summary>
        /// A type id that is not found sends the admin back to the list instead of to an empty
        /// confirmation page.
        /// </summary>
        public ActionResult SmazatTypKomentare(int id)
        {
            typ_komentare typKomentare = dotazyKomentareAdmin.DejTypKomentarePodleID(id);
            if (typKomentare == null)
                return RedirectToAction("TypyKomentaru");
            return View(typKomentare);
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult SmazatTypKomentare(int id, FormCollection formHodnoty)
        {
            //zjištění počtu komentářů s tímto typem
            int pocetKomentaruTypu = dotazyKomentareAdmin.PocetKomentaruSTypem(id);
            typ_komentare typKomentare = dotazyKomentareAdmin.DejTypKomentarePodleID(id);
            // Same not-found rule as the GET action, checked again because the POST can arrive
            // with any id.
            if (typKomentare == null)
                return RedirectToAction("TypyKomentaru");
            // Only a count of exactly zero allows deletion; for example with 3 comments using the
            // type, the else branch runs and the message reports 3.
            if (pocetKomentaruTypu == 0)
            {
                dotazyKomentareAdmin.SmazaniTypuKomentare(typKomentare);
                dotazyKomentareAdmin.Save();
                return RedirectToAction("TypyKomentaru");
            }
            else //pokud existují přiřazené komentáře k tomuto typu, nemohou být smazány
            {
                // The message goes into ViewBag and the same confirmation view is shown again with
                // the type, so nothing is removed.
                ViewBag.TypMazani = "Typ nelze smazat neboť je přiřazen k " + pocetKomentaruTypu + " komentářům!";

                return View(typKomentare);
            }
        }
        #endregion

        #region Akce pro načtení home_page
        public ActionResult Index()
        {
            return View();
        }
        #endregion

        #region Akce pro zobrazení uživatelů
        public ActionResult KomentareUzivatelu()
        {
            // The same user list is loaded twice, once as the page model and once in ViewBag for
            // the user selection box.
            var seznamUzivatelu = dotazyKomentareAdmin.DejVseckyUzivatele().ToList(); //přiřazení seznamu všech uživatelů do proměnné ulozeneModely
            //načtení všech uživatelů do comboboxů

            ViewBag.UzivateleCombo = dotazyKomentareAdmin.DejVseckyUzivatele().ToList();
            

            return View(seznamUzivatelu); //poslání tohoto seznamu viewstránce
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult KomentareUzivatelu(FormCollection formHodnoty)
        {
            // The selected user id comes from the form field named combobox; Int32.Parse throws if
            // that field is missing or not a number. The filtered result is still a list, so the
            // view gets the same model type as the GET.
            var seznamUzivatelu = dotazyKomentareAdmin.DejUzivatelePodleID(Int32.Parse(formHodnoty["combobox"])).ToList();//přiřazení seznamu všech uživatelů do proměnné ulozeneModely
            // ViewBag is not kept between requests, so the selection box list must be loaded again
            // for the POST response.
            ViewBag.UzivateleCombo = dotazyKomentareAdmin.DejVseckyUzivatele().ToList();
            return View(seznamUzivatelu); //poslání tohoto seznamu viewstránce
        }
        #endregion

        #region Akce pro zkobrazení komentářů konkrétního uživatele
        /// <summary>
        /// The GET shows totals only, no comment lists; comments given count those written as
        /// auction winner plus as exhibitor, e.g. 3 + 2 gives 5.
        /// </summary>
        public ActionResult VypisKomentaru(int id)
        {
            //data pro vyhercovy komentare
           int PocetUdelenychKomentaru = dotazyKomentareAdmin.KomentareUdeleneJakoVyherceAukce(id).Count() + dotazyKomentareAdmin.KomentareUdeleneJakoVystavovatel(id).Count(); //Count bere počty řádku
           ViewBag.PocetUdelenychKomentaru = PocetUdelenychKomentaru;
           //data pro prihozci komentare
           int PocetOdrzenychKomentaru = dotazyKomentareAdmin.KomentareObdrzeneOdVystavovatele(id).Count() + dotazyKomentareAdmin.KomentareObdrzeneOdVyhercu(id).Count(); //Count bere počty řádku
           ViewBag.PocetOdrzenychKomentaru = PocetOdrzenychKomentaru;

           ViewBag.Uzivatel = dotazyKomentareAdmin.ZiskatUzivatelePodleId(id).nick;

        return View();     
      }
        /// <summary>
        /// The POST takes a long id while the GET takes an int. It repeats the counts and nick
        /// because ViewBag from the GET is gone, then adds the one comment group chosen in
        /// KomentarVyber.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult VypisKomentaru(long id, FormCollection formHodnoty)
        {
            //data pro vyhercovy komentare
            long PocetUdelenychKomentaru = dotazyKomentareAdmin.KomentareUdeleneJakoVyherceAukce(id).Count() + dotazyKomentareAdmin.KomentareUdeleneJakoVystavovatel(id).Count(); //Count bere počty řádku
            ViewBag.PocetUdelenychKomentaru = PocetUdelenychKomentaru;
            //data pro prihozci komentare
            long PocetOdrzenychKomentaru = dotazyKomentareAdmin.KomentareObdrzeneOdVystavovatele(id).Count() + dotazyKomentareAdmin.KomentareObdrzeneOdVyhercu(id).Count(); //Count bere počty řádku
            ViewBag.PocetOdrzenychKomentaru = PocetOdrzenychKomentaru;

            ViewBag.Uzivatel = dotazyKomentareAdmin.ZiskatUzivatelePodleId(id).nick;
            // Loaded for every choice, including when no comment list is selected.
            ViewBag.PrihozyVyhercu = dotazyKomentareAdmin.DejPrihozyKomentaruVyhercu(); //pro odkazy na editaci a smazání komentářů výherců
            //načtení jednotlivých komentářů
            if (formHodnoty["KomentarVyber"] == "UdeleneJakoVyherce")
            {
                ViewBag.KomentareUdeleneJakoVyherceAukce = dotazyKomentareAdmin.KomentareUdeleneJakoVyherceAukce(id).ToList();
                return View();
            }
            else if (formHodnoty["KomentarVyber"] == "UdeleneJakoVystavovatel")
            {
                ViewBag.KomentareUdeleneJakoVystavovatelAukce = dotazyKomentareAdmin.KomentareUdeleneJakoVystavovatel(id).ToList();
            }
            else if (formHodnoty["KomentarVyber"] == "ObdrzeneOdVystavovatele")
            {
                ViewBag.KomentareObdrzeneOdVystavovateleAukce = dotazyKomentareAdmin.KomentareObdrzeneOdVystavovatele(id).ToList();
            }
            else if (formHodnoty["KomentarVyber"] == "ObdrzeneOdVyhercu")
            {
                ViewBag.KomentareObdrzeneOdVyhercuAukce = dotazyKomentareAdmin.KomentareObdrzeneOdVyhercu(id).ToList();
            }
            else
            {
                return View();
            }
            return View();

        }
        #endregion

        #region Akce pro editování komentáře vystavovatel
        //formulář s tvorbou submitne request post verb requestu
        public ActionResult EditovatVystKomenAdmin(int id)
        {
           //požadavek na editování komentáře, který přišel z metody VypisKomentaru
           vystavovatel_komentare vybranyKomentar= dotazyKomentareAdmin.DejKomentarVystavovatele(id);
           // The list of comment types goes to the form, so the admin can change the comment's
           // type.
           ViewBag.TypyKomentaru = dotazyKomentareAdmin.DejVseckyTypyKomentaru().ToList();
           return View(vybranyKomentar);
       }

       //představuje requestovou metodu POST
       [AcceptVerbs(HttpVerbs.Post)]
       public ActionResult EditovatVystKomenAdmin(int id, FormCollection formHodnoty)
       {
           //požadavek na editování komentáře, který přišel z metody VypisKomentaru
           vystavovatel_komentare vybranyKomentar = dotazyKomentareAdmin.DejKomentarVystavovatele(id);
           //požadavek na editaci pro model vybraný komentar
           UpdateModel(vybranyKomentar);//update obsah z formu

           // Same validation pattern as for comment types; the binding above has already changed
           // the loaded comment.
           if (vybranyKomentar.IsValid)
           {
               dotazyKomentareAdmin.Save(); //save přes data context do databáze
               ViewBag.UzivateleCombo = dotazyKomentareAdmin.DejVseckyUzivatele().ToList();
               // After a successful edit the admin lands on the user selection page, not on the
               // comment listing of the user being edited.
               return RedirectToAction("KomentareUzivatelu"); //požadvek na přesměrování na stránku výpisu komentářů vybraného uživatele
           }
           else
           {
               ControllerHelpers.AddRuleViolations(ModelState, vybranyKomentar.GetRuleViolations());
               // The types list is loaded again for the redisplayed form, since the one from the
               // GET request is not kept.
               ViewBag.TypyKomentaru = dotazyKomentareAdmin.DejVseckyTypyKomentaru().ToList();
               return View(vybranyKomentar);
           }
       }
        #endregion

        #region Akce pro editování komentáře vyherce
        //formulář s tvorbou submitne request post verb requestu
        public ActionResult EditovatVyherKomenAdmin(int id)
        {
            //požadavek na editování komentáře, který přišel z metody VypisKomentaru
            vyherce_komentare vybranyKomentar = dotazyKomentareAdmin.DejKomentarVyherce(id);
            // As for exhibitor comments, the winner comment edit form also gets all comment types.
            ViewBag.TypyKomentaru = dotazyKomentareAdmin.DejVseckyTypyKomentaru().ToList();
            return View(vybranyKomentar);
        }

        //představuje requestovou metodu POST
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult EditovatVyherKomenAdmin(int id, FormCollection formHodnoty)
        {
            //požadavek na editování komentáře, který přišel z metody VypisKomentaru
            vyherce_komentare vybranyKomentar = dotazyKomentareAdmin.DejKomentarVyherce(id);
            //požadavek na editaci pro model vybraný komentar
            UpdateModel(vybranyKomentar);//update obsah z formu

            // Same flow as the exhibitor comment edit, only with a winner comment loaded through
            // DejKomentarVyherce.
            if (vybranyKomentar.IsValid)
            {
                dotazyKomentareAdmin.Save(); //save přes data context do databáze
                ViewBag.UzivateleCombo = dotazyKomentareAdmin.DejVseckyUzivatele().ToList();
                return RedirectToAction("KomentareUzivatelu"); //požadvek na přesměrování na stránku výpisu komentářů vybraného uživatele
            }
            else
            {
                ControllerHelpers.AddRuleViolations(ModelState, vybranyKomentar.GetRuleViolations());
                ViewBag.TypyKomentaru = dotazyKomentareAdmin.DejVseckyTypyKomentaru().ToList();
                return View(vybranyKomentar);
            }
        }
        #endregion

        #region Akce pro smazání komentáře vyherce
        /// <summary>
        /// Shows the winner comment on a confirmation page; removal happens only in the POST action
        /// below.
        /// </summary>
        public ActionResult SmazatVyherKomenAdmin(int id)
        {
            //požadavek na smazání komentáře, který přišel z metody VypisKomentaru
            vyherce_komentare vybranyKomentar = dotazyKomentareAdmin.DejKomentarVyherce(id);

            return View(vybranyKomentar);
        }

        //smazání komentáře pomoci metody Post
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult SmazatVyherKomenAdmin(int id, FormCollection formHodnoty)
        {
            //volání funkce pro smazání vybraného komentáře
            vyherce_komentare vybranyKomentar = dotazyKomentareAdmin.DejKomentarVyherce(id);
            // The comment is loaded again by id and queued for removal, and the Save that follows
            // commits it before the redirect to the user selection page.
            dotazyKomentareAdmin.SmazatKomentarVyherce(vybranyKomentar);

            //commit do databáze
            dotazyKomentareAdmin.Save();
            ViewBag.UzivateleCombo = dotazyKomentareAdmin.DejVseckyUzivatele().ToList();
            return RedirectToAction("KomentareUzivatelu");
        }
        #endregion

        #region Akce pro smazání komentáře vystavovatel
        public ActionResult SmazatVystKomenAdmin(int id)
        {
            //požadavek na smazání komentáře, který přišel z metody VypisKomentaru
            vystavovatel_komentare vybranyKomentar = dotazyKomentareAdmin.DejKomentarVystavovatele(id);

            return View(vybranyKomentar);
        }

        //smazání komentáře pomoci metody Post
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult SmazatVystKomenAdmin(int id, FormCollection formHodnoty)
        {
            //volání funkce pro smazání vybraného komentáře
            vystavovatel_komentare vybranyKomentar = dotazyKomentareAdmin.DejKomentarVystavovatele(id); //načtení komentáře vystavovatele podle id z tabulky
            // Same order as for winner comments: load by id, queue removal, then Save commits it.
            dotazyKomentareAdmin.SmazatKomentarVystavovatel(vybranyKomentar); //smazání komentáře v repositáři

            //commit do databáze
            dotazyKomentareAdmin.Save();
            ViewBag.UzivateleCombo = dotazyKomentareAdmin.DejVseckyUzivatele().ToList(); //načtení všech uživatelů pro viewbag tedy stránku
            return RedirectToAction("KomentareUzivatelu");
        }
        #endregion
    }

}
