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
        Models.Login.LoginDotazy log = new Models.Login.LoginDotazy();
        public ActionResult Prihlaseni()
        {
            return View();
        }

        //
        // POST: /Login/Prihlaseni

        [HttpPost]
        public ActionResult Prihlaseni(FormCollection formH)
        {
            Session["prihlasen"] = null;
            Models.UzivatelLog uz = new Models.UzivatelLog();

            uz.UserName = formH["UserName"];
            bool z = uz.JeZadanoHeslo(formH["Heslo"]);
            if (z == true)
            {
                uz.Heslo = sifra.SifrujHeslo(formH["Heslo"]);
            }
            else
            {
                uz.Heslo = "";
            }



            if (uz.IsValid)
            {
                int kdo = log.DejPrihlasenehoUzivatele(uz.UserName, uz.Heslo).Count();
                if (kdo == 0)
                {
                    Session["prihlasen"] = null;
                    ViewBag.Message = "Chyba: Nick nebo heslo neexistuje!";
                    return View(uz);
                }
                else
                {
                    var uzivatel = log.DejPrihlasenehoUzivatele(uz.UserName, uz.Heslo).ToList();

                    foreach (var u in uzivatel)
                    {
                        Session["nick"] = u.nick;
                        Session["idUziv"] = u.id_uzivatele;
                        Session["idRole"] = u.id_role;
                        Session["roleNazev"] = u.role.nazev_role;
                    }


                    if (Session["nick"] == null && Session["idUziv"] == null && Session["idRole"] == null)
                    {
                        Session["prihlasen"] = null;
                        ViewBag.Message = "Nick Nebo heslo neexistuje!";
                        return View(uz);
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
                ControllerHelpers.AddRuleViolations(ModelState, uz.GetRuleViolations());

                return View(uz);
            }
        }

        public ActionResult Odhlaseni()
        {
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
