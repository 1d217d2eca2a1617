/*
 * Admin pages for user accounts: listing users by role, showing and editing a user with their
 * address, assigning roles, computing an encrypted password for display, and deleting users that
 * nothing depends on. All data access goes through one UzivateleAdminDotazy instance. Edit actions
 * load entities through it, copy whitelisted form fields onto them with UpdateModel, and then call
 * Save on it. Every role change is checked against PridelitelneRole, so only an admin whose
 * session role is 1 can grant role 1. Failed POSTs call the matching GET action to rebuild the
 * view data and redisplay the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using AukcniSystem.Models;
using AukcniSystem.Models.UzivateleAdmin;
using AukcniSystem.Helper;

namespace AukcniSystem.Controllers.UzivateleAdmin
{
    public class UzivateleAdminController : Controller
    {
        /// <summary>
        /// Edits are persisted by changing entities loaded through this instance and then calling
        /// its Save, so loading and saving must use the same object.
        /// </summary>
        UzivateleAdminDotazy dotazyUzivAdmin = new UzivateleAdminDotazy();

        //role, které smí přihlášený správce přidělit: roli hlavního administrátora (1) jen on sám
        IQueryable<role> PridelitelneRole()
        {
            // Session["idRole"] must be set; if it is missing, ToString throws a
            // NullReferenceException before any role list is built.
            if (Session["idRole"].ToString() == "1")
                return dotazyUzivAdmin.DejVseckyRole();
            return dotazyUzivAdmin.DejVseckyRoleKromeZadane(1);
        }

        public ActionResult Index()
        {
            List<role> seznamRoli = dotazyUzivAdmin.DejVseckyRole().ToList();
            return View(seznamRoli);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Index(FormCollection formHodnoty)
        {
            List<role> seznamRoli = dotazyUzivAdmin.DejVseckyRole().ToList();
            foreach (role item in seznamRoli)
            {
                try
                {
                    // int.Parse throws when volbaZobrazeni is absent or not a number, and the
                    // catch turns that into the "no role chosen" message. A number that matches
                    // none of the listed roles skips every branch and ends at the final return
                    // View.
                    if (int.Parse(formHodnoty["volbaZobrazeni"]) == item.id_role)
                    {
                        List<uzivatel> uzivatele = dotazyUzivAdmin.VratUzivateleDleRole(int.Parse(formHodnoty["volbaZobrazeni"])).ToList();
                        // The user list travels in session so that it survives the redirect;
                        // ZobrazeniUzivatelu reads it once and removes it.
                        HttpContext.Session.Add("ZobrazeniUzivatelu", uzivatele);
                        return RedirectToAction("ZobrazeniUzivatelu");
                    }
                }
                catch (Exception)
                {
                    ViewBag.ErrorZaskrtnuti = "Nevybral sis roli, kterou chceš zobrazit!";
                    return View(seznamRoli);
                }
            }
            return View(seznamRoli);
        }

        public ActionResult ZobrazeniUzivatelu()
        {
            List<uzivatel> uzivatele = Session["ZobrazeniUzivatelu"] as List<uzivatel>;
            // The key is removed right after reading, so a refresh or a direct visit gets a null
            // model, because the as cast yields null when the key is absent.
            Session.Remove("ZobrazeniUzivatelu");
            return View(uzivatele);
        }

        public ActionResult DetailUzivatele(int id)
        {
            AdresaRoleUzivatel detailyUzivatele = dotazyUzivAdmin.DetailyUzivatele(id);
            return View(detailyUzivatele);
        }

        public ActionResult EditaceUzivatele(int id)
        {
            uzivatel editovanyUzivatel = dotazyUzivAdmin.DejUzivatele(id);
            ViewBag.AdresaUzivatele = dotazyUzivAdmin.DejAdresuUzivatele(id).ToList();

            ViewBag.Role = PridelitelneRole().ToList();

            return View(editovanyUzivatel);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult EditaceUzivatele(int id, FormCollection collection)
        {
            uzivatel editovanyUzivatel = dotazyUzivAdmin.DejUzivatele(id);
            uziv_adresa uzivAdresa = dotazyUzivAdmin.DejUzivAdres(id);
            // The address is reached indirectly: the user-address link row supplies id_adresa, and
            // that id loads the address entity that gets updated.
            adresa adresa = dotazyUzivAdmin.DejAdresuPodleIDAdresy((int)uzivAdresa.id_adresa);
            //jen pole formuláře (heslo ne) a jen role, kterou formulář nabízí
            UpdateModel(editovanyUzivatel, new[] { "nick", "titul", "jmeno", "prijmeni", "datum_narozeni", "mail", "mobil", "icq", "jabber", "skype", "msn", "id_role" });
            UpdateModel(adresa, new[] { "ulice", "cislo_domu", "mesto", "psc" });

            // Saving needs both entities valid and an offered role. For example, an admin with
            // session role 2 who posts id_role 1 fails the Any check because role 1 is excluded,
            // so nothing is saved.
            if (editovanyUzivatel.IsValid && adresa.IsValid && PridelitelneRole().Any(r => r.id_role == editovanyUzivatel.id_role))
            {
                dotazyUzivAdmin.Save();
                return RedirectToAction("DetailUzivatele", "UzivateleAdmin", new { id = editovanyUzivatel.id_uzivatele });
            }
            else
            {
                ControllerHelpers.AddRuleViolations(ModelState, editovanyUzivatel.GetRuleViolations());
                ControllerHelpers.AddRuleViolations(ModelState, adresa.GetRuleViolations());
            }

            // The GET action repopulates ViewBag.AdresaUzivatele and ViewBag.Role, which the edit
            // view needs again after a failed post.
            return EditaceUzivatele(id); //formulář znovu i s adresou a rolemi
        }

        public ActionResult GenerovaniNovehoHesla()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult GenerovaniNovehoHesla(FormCollection formHodnoty)
        {
            SifrovaniHesla zasifrovaniHesla = new SifrovaniHesla();

            // The check compares the field with the empty string. When it is filled in, the plain
            // and encrypted forms are only shown in the view and never stored.
            if (formHodnoty["noveHeslo"] == "")
            {
                ViewBag.NezadanoHeslo = "Chybí heslo!";
                return View();
            }
            else
            {
                ViewBag.NezasifrovaneHeslo = formHodnoty["noveHeslo"];
                ViewBag.ZasifrovaneHeslo = zasifrovaniHesla.SifrujHeslo(formHodnoty["noveHeslo"]);
                return View();
            }
        }

        public ActionResult PrirazeniRole(int id)
        {
            uzivatel editovanyUzivatel = dotazyUzivAdmin.DejUzivatele(id);

            ViewBag.Role = PridelitelneRole().ToList();

            return View(editovanyUzivatel);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult PrirazeniRole(int id, FormCollection formHodnoty)
        {
            uzivatel editovanyUzivatel = dotazyUzivAdmin.DejUzivatele(id);

            try
            {
                // UpdateModel throws when id_role cannot be bound, and that lands in the catch
                // below, as does any exception from Save.
                UpdateModel(editovanyUzivatel, new[] { "id_role" });
                if (!PridelitelneRole().Any(r => r.id_role == editovanyUzivatel.id_role))   //jen role, kterou formulář nabízí
                    return PrirazeniRole(id);
                dotazyUzivAdmin.Save();
                return RedirectToAction("DetailUzivatele", "UzivateleAdmin", new { id = editovanyUzivatel.id_uzivatele });
            }
            catch (Exception)
            {
                return PrirazeniRole(id);   //přidělení se nepovedlo - formulář znovu
            }
        }

        public ActionResult Delete(int id)
        {
            uzivatel mazanyUzivatel = dotazyUzivAdmin.DejUzivatele(id);
            if (mazanyUzivatel == null)
                return RedirectToAction("Index");
            return View(mazanyUzivatel);
        }

        [HttpPost]
        public ActionResult Delete(int id, FormCollection collection)
        {
            uzivatel mazanyUzivatel = dotazyUzivAdmin.DejUzivatele(id);
            if (mazanyUzivatel == null)
                return RedirectToAction("Index");
            //uživatele lze smazat, jen pokud na něm nic nezávisí
            int pocetZavislosti = dotazyUzivAdmin.PocetZavislostiUzivatele(id);

            // Deletion needs zero dependencies. For example, a user with 3 dependent records stays
            // in place and the view shows the count 3.
            if (pocetZavislosti == 0)
            {
                dotazyUzivAdmin.SmazatUzivatele(mazanyUzivatel);
                dotazyUzivAdmin.Save();
                return RedirectToAction("Index");
            }
            else
            {
                ViewBag.UzivatelMazani = "Uživatele nelze smazat, neboť na něm závisí " + pocetZavislosti + " záznamů (aukce, příhozy, zprávy, sledované aukce)!";
                return View(mazanyUzivatel);
            }
        }
    }
}
