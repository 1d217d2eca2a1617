/*
 * Handles internal messages between users: composing, replying, listing received and sent
 * messages, showing a message and marking it read, and a two-step delete. Every action gets the
 * current user id by parsing Session["idUziv"]. All data access goes through one
 * InterniZpravyDotazy instance, and each change is written by its Save. A message is always saved
 * before its recipient row, which takes the message's id_interni_zpravy. Deleting works in two
 * stages: smazat is 0 until one participant deletes and then holds that user's id, and when the
 * other participant also deletes, the recipient row and the message are removed.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Data.Linq;
using System.Web.Configuration;
using System.Web.Security;


using AukcniSystem.Models; //povoleni vyžívání klasů z daného namespace
using AukcniSystem.Models.InterniZpravy;
using AukcniSystem.Models.Aukce;
using AukcniSystem.Helper;



namespace AukcniSystem.Controllers.InterniZpravy
{
    public class InterniZpravyController : Controller
    {
        #region ""

        /// <summary>
        /// One query object per controller instance, so entities loaded in an action are the ones
        /// its Save writes back.
        /// </summary>
        InterniZpravyDotazy dotazyInterky = new InterniZpravyDotazy();
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult VytvorZpravu()
        {
            // Fills the recipient combobox with the users DejUzivateleProZpravy returns for the
            // current user.
            ViewBag.PrijemciZpravy = dotazyInterky.DejUzivateleProZpravy(Int32.Parse(Session["idUziv"].ToString())).ToList();

            return View();
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult VytvorZpravu(FormCollection formHodnoty)
        {
            interni_zpravy nacitaniZpravaUzivateli = new interni_zpravy();
            prijemce_interni_zpravy nacitaniPrijemceUzivateli = new prijemce_interni_zpravy();
            
            nacitaniZpravaUzivateli.id_uzivatele = Int32.Parse(Session["idUziv"].ToString());
            nacitaniZpravaUzivateli.predmet = formHodnoty["predmet"];
            nacitaniZpravaUzivateli.telo_interky = formHodnoty["telo_interky"];
            nacitaniZpravaUzivateli.datum = DateTime.Now;
            nacitaniZpravaUzivateli.smazat = 0;
            // If validation fails, nothing is stored and the form is shown again with the rule
            // violations.
            if (nacitaniZpravaUzivateli.IsValid)
            {
                dotazyInterky.OdesliZpravu(nacitaniZpravaUzivateli);
                // The message is saved before the recipient row is built, because that row copies
                // id_interni_zpravy from this message.
                dotazyInterky.Save();

                // The recipient id is parsed from the posted combobox value, so a missing or
                // non-numeric value throws here.
                nacitaniPrijemceUzivateli.id_prijemnce_uzivatel = Int32.Parse(formHodnoty["combobox"]);
                nacitaniPrijemceUzivateli.id_interni_zpravy = nacitaniZpravaUzivateli.id_interni_zpravy;
                // "NE" marks the message unread for the recipient, and DetailZpravy switches it to
                // "ANO".
                nacitaniPrijemceUzivateli.precteno = "NE";
                dotazyInterky.UlozPrijemce(nacitaniPrijemceUzivateli);
                dotazyInterky.Save();
                ViewBag.ZpravaOdeslana = "Zpráva byla uspěšně odeslaná!";
                return View("Index");
            }
            else
            {

                // The recipient list is loaded again because the re-rendered form needs the same
                // combobox.
                ViewBag.PrijemciZpravy = dotazyInterky.DejUzivateleProZpravy(Int32.Parse(Session["idUziv"].ToString())).ToList();
                ViewBag.ZpravaOdeslana = "Zpráva nebyla odeslána!";

                ControllerHelpers.AddRuleViolations(ModelState, nacitaniZpravaUzivateli.GetRuleViolations());
                return View("VytvorZpravu", nacitaniZpravaUzivateli);
            }
        }
        #endregion

        #region "Metody pro práci s přijmutýma a odeslananýma zprávama"
        public ActionResult DoruceneZpravy()
        {
            ViewBag.DoruceneZpravy = dotazyInterky.DejDoruceneInterniZpravyUzivatele(Int32.Parse(Session["idUziv"].ToString())).ToList();
            return View();
        }

        public ActionResult OdeslaneZpravy()
        {
            ViewBag.OdeslaneZpravy = dotazyInterky.DejOdeslaneInterniZpravyUzivatele(Int32.Parse(Session["idUziv"].ToString())).ToList();
            return View();
        }

        public ActionResult DetailZpravy(int id)
        {
            // The detail comes from DetailZpravy filtered by the current user, so the view
            // receives a list of matching rows.
            ViewBag.DetailZpravy = dotazyInterky.DetailZpravy(id, Int32.Parse(Session["idUziv"].ToString())).ToList();

            prijemce_interni_zpravy jeNeprectena = dotazyInterky.JePrectenaZprava(id, Int32.Parse(Session["idUziv"].ToString()));
            if (jeNeprectena != null && jeNeprectena.precteno == "NE")     //null: uživatel není příjemcem, nebo zpráva neexistuje
            {
                UpdateModel(jeNeprectena, new[] { "precteno" });   //z požadavku se bere jen příznak, který se hned nastaví
                // After UpdateModel, the message id and read flag are set explicitly, so the
                // posted values never decide what is stored.
                jeNeprectena.id_interni_zpravy = id;
                jeNeprectena.precteno = "ANO";
                dotazyInterky.Save();
            }
            // příznak nových zpráv pro hlavičku (layout čte Session["JsouZpravy"]), přepočtený i po přečtení zprávy
            Session["JsouZpravy"] = dotazyInterky.PocetNovychZprav(Int32.Parse(Session["idUziv"].ToString())) >= 1 ? "Ano" : "Ne";
            return View();
        }

        public ActionResult OdpovedetNaZpravu(int id)
        {
            // A reply is allowed only when DetailZpravy returns exactly one row for this user;
            // zero rows, for example when the user is not a participant, shows the refusal text
            // instead.
            int pocet = dotazyInterky.DetailZpravy(id, Int32.Parse(Session["idUziv"].ToString())).Count();
            if (pocet == 1)
            {
                ViewBag.OdpovedetNaZpravu = dotazyInterky.DetailZpravy(id, Int32.Parse(Session["idUziv"].ToString())).ToList();
                // jeZprava holds the count, which is 1 here, so the view can show the reply form.
                ViewBag.jeZprava = pocet;
            }
            else
            {
                ViewBag.OdpovedetNaZpravu = "Nelze odpovědět na zprávu!";
            }
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult OdpovedetNaZpravu(int id, FormCollection formHodnoty)
        {
            // The participation check is repeated on POST because the id comes from the request.
            if (dotazyInterky.DetailZpravy(id, Int32.Parse(Session["idUziv"].ToString())).Count() != 1)
            {
                ViewBag.OdpovedetNaZpravu = "Nelze odpovědět na zprávu!";
                return View();
            }
            interni_zpravy nacitaniZpravaUzivateli = new interni_zpravy();
            // The message being answered supplies the reply's subject, and its sender becomes the
            // reply's recipient.
            interni_zpravy zpravaCoOdpovidam = dotazyInterky.DetailZpravyPodleID(id);
            prijemce_interni_zpravy nacitaniPrijemceUzivateli = new prijemce_interni_zpravy();
            #region "Uloženi zpravy a prijemce"
            nacitaniZpravaUzivateli.id_uzivatele = Int32.Parse(Session["idUziv"].ToString());
            nacitaniZpravaUzivateli.predmet = zpravaCoOdpovidam.predmet;
            nacitaniZpravaUzivateli.telo_interky = formHodnoty["telo_interky"];
            nacitaniZpravaUzivateli.datum = DateTime.Now;
            nacitaniZpravaUzivateli.smazat = 0;
            if (nacitaniZpravaUzivateli.IsValid)
            {
                dotazyInterky.OdesliZpravu(nacitaniZpravaUzivateli);
                dotazyInterky.Save();

                // The reply goes back to the original sender, id_uzivatele, not to a user chosen
                // in the form.
                nacitaniPrijemceUzivateli.id_prijemnce_uzivatel = zpravaCoOdpovidam.id_uzivatele;
                nacitaniPrijemceUzivateli.id_interni_zpravy = nacitaniZpravaUzivateli.id_interni_zpravy;
                nacitaniPrijemceUzivateli.precteno = "NE";
                dotazyInterky.UlozPrijemce(nacitaniPrijemceUzivateli);
                dotazyInterky.Save();
                ViewBag.ZpravaOdeslana = "Zpráva byla uspěšně odeslaná!";
                return View("Index");
            }
            #endregion
            else
            {
                ViewBag.ZpravaOdeslana = "Zpráva nebyla odeslána!";
                // The count is recomputed so the re-rendered reply view again gets jeZprava.
                int pocet = dotazyInterky.DetailZpravy(id, Int32.Parse(Session["idUziv"].ToString())).Count();
                ViewBag.jeZprava = pocet;
                ControllerHelpers.AddRuleViolations(ModelState, nacitaniZpravaUzivateli.GetRuleViolations());
                return View("OdpovedetNaZpravu", nacitaniZpravaUzivateli);
            }
        }

        #endregion

        #region "Správa zpráv"
        public ActionResult SmazatZpravu(int id)
        {
            interni_zpravy zpravaDoMazani = dotazyInterky.DetailZpravyPodleID(id);
            // A null message short-circuits before its id is used for PrijemceZpravy, and
            // non-participants are redirected without seeing the confirmation.
            if (zpravaDoMazani == null || !JeUcastnikemZpravy(zpravaDoMazani, dotazyInterky.PrijemceZpravy((int)zpravaDoMazani.id_interni_zpravy), Int32.Parse(Session["idUziv"].ToString())))
                return RedirectToAction("Index");
            
            return View(zpravaDoMazani);
        }

        /// <summary>
        /// A user counts as a participant if they are the sender or the stored recipient; a null
        /// message gives false, while a null recipient still lets the sender through.
        /// </summary>
        private bool JeUcastnikemZpravy(interni_zpravy zprava, prijemce_interni_zpravy prijemce, int idUziv)
        {
            return zprava != null && (zprava.id_uzivatele == idUziv || (prijemce != null && prijemce.id_prijemnce_uzivatel == idUziv));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult SmazatZpravu(int id, FormCollection formHodnoty)
        {
            interni_zpravy zpravaDoMazani = dotazyInterky.DetailZpravyPodleID(id);
            prijemce_interni_zpravy prijemceDoMazani = dotazyInterky.PrijemceZpravy(id);
            int idUziv = Int32.Parse(Session["idUziv"].ToString());
            if (!JeUcastnikemZpravy(zpravaDoMazani, prijemceDoMazani, idUziv))
                return RedirectToAction("Index");
            try
            {
                // On the first delete, smazat is set to the deleting user's id. For example,
                // sender 5 deletes and smazat becomes 5. A second delete by 5 matches neither
                // branch and changes nothing. A delete by recipient 8 removes both rows.
                if (zpravaDoMazani.smazat == 0)
                {
                    UpdateModel(zpravaDoMazani, new[] { "smazat" });   //z formuláře se bere jen příznak smazání, který se hned nastaví
                    zpravaDoMazani.smazat = idUziv;
                    dotazyInterky.Save();
                }
                else if (zpravaDoMazani.smazat != idUziv)
                {
                    // The recipient row is deleted and saved before the message, so the row that
                    // references the message goes first.
                    dotazyInterky.SmazatPrijemce(prijemceDoMazani);
                    dotazyInterky.Save();
                    dotazyInterky.SmazatZpravu(zpravaDoMazani);
                    dotazyInterky.Save();
                }
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }
        #endregion

    }
}
