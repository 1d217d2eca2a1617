using System.Web;
using AukcniSystem.Models.Registrace;
using AukcniSystem.Helper;

using System;
using System.Web.Mvc;
using System.Web.UI;
using AukcniSystem.Models;

namespace AukcniSystem.Controllers.Registrace
{
    public class RegistraceController : Controller
    {
        // potřebné objekty tříd pro práci s daty

        RegistraceDotazy dotazyRegistrace = new RegistraceDotazy();


        //
        // GET: /Registrace/

        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Získání formuláře pro vyplnění informací o novém uživateli
        /// </summary>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Get)]
        public ActionResult RegistraceUzivatele()
        {
            return View();
        }

        /// <summary>
        /// Akce před zpráavováním dat do kanceláře -> validace hodnot + hlášky
        /// </summary>
        /// <param name="formHodnoty"></param>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult RegistraceUzivatele(FormCollection formHodnoty)
        {
            SifrovaniHesla sifra = new SifrovaniHesla();

            // Every new registration gets role 5 and the current server time as its registration
            // date.
            uzivatel user = new uzivatel
            {
                nick = formHodnoty["nick"],
                jmeno = formHodnoty["jmeno"],
                prijmeni = formHodnoty["prijmeni"],
                titul = formHodnoty["titul"],
                mobil = formHodnoty["mobil"],
                icq = formHodnoty["icq"],
                jabber = formHodnoty["jabber"],
                skype = formHodnoty["skype"],
                msn = formHodnoty["msn"],
                datum_registrace = DateTime.Now,
                id_role = 5
            };

            // An empty date, or one that is not a date, leaves datum_narozeni unset and sets a message,
            // which stops the save.
            DateTime datum;
            if (!DateTime.TryParse(formHodnoty["datum_narozeni"], out datum))
            {
                ViewBag.Datum = "Datum je špatně zadané nebo chybí!";
            }
            else
            {
                user.datum_narozeni = datum;
            }

            // The e-mail is stored only if isEmail accepts it; otherwise mail stays unset and a
            // message is shown instead of saving.
            if (user.isEmail(formHodnoty["mail"]))
            {
                user.mail = formHodnoty["mail"];
            }
            else
            {
                ViewBag.JeMail = "E-mail je ve špatném formátu nebo nebyl zadán";
            }


            // When no password is given, heslo is set to an empty string rather than hashed, so
            // IsValid can reject the user.
            bool jeZadanoHeslo = user.JeZadanoHeslo(formHodnoty["heslo"]);

            if (jeZadanoHeslo == true)  
            {
                user.heslo = sifra.SifrujHeslo(formHodnoty["heslo"]);
            }
            else
            {
                user.heslo = "";
            }
            
            adresa adr = new adresa
            {
                ulice = formHodnoty["ulice"]
            };

            // The house number and postal code must be whole numbers; a parse failure is caught
            // and turned into a ViewBag message instead of an exception.
            if (formHodnoty["cislo_domu"] == "")
            {
                ViewBag.CisloDomu = "Číslo domu chybí!";
            }
            else
            {
                try
                {
                    adr.cislo_domu = int.Parse(formHodnoty["cislo_domu"]);
                }
                catch (Exception)
                {
                    ViewBag.CisloDomu = "Špatný formát čísla!";
                }
            }
            
            adr.mesto = formHodnoty["mesto"];

            if (formHodnoty["psc"] == "")
            {
                ViewBag.Psc = "PSČ chybí!";
            }
            else
            {
                try
                {
                    adr.psc = int.Parse(formHodnoty["psc"]);
                }
                catch (Exception)
                {
                    ViewBag.Psc = "ˇŠpatný formát čísla!";
                }
            }

            // validace formuláře o uživateli a adrese (i hlášky o datu, e-mailu, čísle domu a PSČ)
            if (user.IsValid && adr.IsValid && ViewBag.Datum == null && ViewBag.JeMail == null && ViewBag.CisloDomu == null && ViewBag.Psc == null) 
            {
                // provedení insertu do databáze + ulození změn
                dotazyRegistrace.RegistrujUzivatele(user, adr);
                // The first save is needed so the database assigns id_adresa and id_uzivatele
                // before the link row is created from them.
                dotazyRegistrace.Save();

                // The address and user are linked in a second step, which needs its own Save.
                dotazyRegistrace.AdresaUzivatel(adr.id_adresa, user.id_uzivatele);
                dotazyRegistrace.Save();

                // přesun na Home kvěli odchycení Tempu -> to zde nemůže být
                return RedirectToAction("Index", "Home");
            }
            else
            {
                // On failure the rule violations of both objects go to ModelState and the form is
                // shown again with the user data.
                ControllerHelpers.AddRuleViolations(ModelState, user.GetRuleViolations());
                ControllerHelpers.AddRuleViolations(ModelState, adr.GetRuleViolations());
                return View(user);
            }

        }
        
    }
}
