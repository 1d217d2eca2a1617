/*
 * Signs users in and out by keeping the signed-in user's nick, id, role id and role name in
 * session keys. The POST sign-in reads the form into a UzivatelLog and passes any entered password
 * through SifrujHeslo. If the model is valid, it asks DejPrihlasenehoUzivatele for rows matching
 * the name and transformed password. A match fills the session and sets "prihlasen" to "1";
 * otherwise the form is shown again with a message. Odhlaseni clears the same keys, and other
 * controllers read Session["idUziv"], so they depend on a prior sign-in.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Data.Linq;
using System.ComponentModel.DataAnnotations;
using System.Web.Routing;

using System.Web.Profile;
using AukcniSystem.Helper;



namespace AukcniSystem.Controllers.Login
{
    public class LoginController : Controller
    {
        //
        // GET: /Login/

        SifrovaniHesla sifra = new SifrovaniHesla();
        Models.Login.LoginDotazy dotazyLogin = new Models.Login.LoginDotazy();
        public ActionResult Prihlaseni()
        {
            return View();
        }

        //
        // POST: /Login/Prihlaseni

        [HttpPost]
        public ActionResult Prihlaseni(FormCollection formHodnoty)
        {
            // Cleared first, so any failed attempt leaves the session marked as not signed in,
            // even after an earlier successful sign-in.
            Session["prihlasen"] = null;
            Models.UzivatelLog uzivatelLog = new Models.UzivatelLog();

            uzivatelLog.UserName = formHodnoty["UserName"];
            // Only an entered password is transformed; an empty Heslo is left for IsValid and
            // GetRuleViolations to judge.
            bool jeZadanoHeslo = uzivatelLog.JeZadanoHeslo(formHodnoty["Heslo"]);
            if (jeZadanoHeslo == true)
            {
                uzivatelLog.Heslo = sifra.SifrujHeslo(formHodnoty["Heslo"]);
            }
            else
            {
                uzivatelLog.Heslo = "";
            }



            if (uzivatelLog.IsValid)
            {
                // The query is run twice, once here for Count and again for ToList, and each run
                // is a separate database call.
                int pocetUzivatelu = dotazyLogin.DejPrihlasenehoUzivatele(uzivatelLog.UserName, uzivatelLog.Heslo).Count();
                if (pocetUzivatelu == 0)
                {
                    Session["prihlasen"] = null;
                    ViewBag.Message = "Chyba: Nick nebo heslo neexistuje!";
                    return View(uzivatelLog);
                }
                else
                {
                    var uzivatel = dotazyLogin.DejPrihlasenehoUzivatele(uzivatelLog.UserName, uzivatelLog.Heslo).ToList();

                    // If several rows match, the values of the last row remain in the session.
                    foreach (var u in uzivatel)
                    {
                        Session["nick"] = u.nick;
                        Session["idUziv"] = u.id_uzivatele;
                        Session["idRole"] = u.id_role;
                        Session["roleNazev"] = u.role.nazev_role;
                    }


                    // This branch runs only when all three keys are null, so a single remaining
                    // value is enough to reach the signed-in branch.
                    if (Session["nick"] == null && Session["idUziv"] == null && Session["idRole"] == null)
                    {
                        Session["prihlasen"] = null;
                        ViewBag.Message = "Nick Nebo heslo neexistuje!";
                        return View(uzivatelLog);
                    }
                    else
                    {
                        Session["prihlasen"] = "1";
                        return RedirectToAction("Index", "Home");
                    }
                }
            }
            else
            {
                // Validation failures are copied into ModelState so the redisplayed form can show
                // them.
                ControllerHelpers.AddRuleViolations(ModelState, uzivatelLog.GetRuleViolations());

                return View(uzivatelLog);
            }
        }

        public ActionResult Odhlaseni()
        {
            // Clears every key that sign-in sets, plus "neprihlasen".
            Session["nick"] = null;
            Session["idUziv"] = null;
            Session["idRole"] = null;
            Session["neprihlasen"] = null;
            Session["prihlasen"] = null;
            Session["roleNazev"] = null;
            ViewBag.TextOdhlaseni = "Byl jste úspěšně odhlášen."; 
            return View();
        }
    }
}
