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
        UzivateleAdminDotazy dotazyUzivAdmin = new UzivateleAdminDotazy();

        public ActionResult Index()
        {
            List<role> viewData = dotazyUzivAdmin.DejVseckyRole().ToList();
            return View(viewData);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Index(FormCollection formHodnoty)
        {
            List<role> viewData = dotazyUzivAdmin.DejVseckyRole().ToList();
            foreach (role item in viewData)
            {
                try
                {
                    if (int.Parse(formHodnoty["volbaZobrazeni"]) == item.id_role)
                    {
                        List<uzivatel> recordset = dotazyUzivAdmin.VratUzivateleDleRole(int.Parse(formHodnoty["volbaZobrazeni"])).ToList();
                        HttpContext.Session.Add("ZobrazeniUzivatelu", recordset);
                        return RedirectToAction("ZobrazeniUzivatelu");
                    }
                }
                catch (Exception)
                {
                    ViewBag.ErrorZaskrtnuti = "Nevybral sis roli, kterou chceš zobrazit!";
                    return View();
                }
            }
            return View();
        }

        public ActionResult ZobrazeniUzivatelu()
        {
            List<uzivatel> recordset = Session["ZobrazeniUzivatelu"] as List<uzivatel>;
            Session.Remove("ZobrazeniUzivatelu");
            return View(recordset);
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

            if (Session["idRole"].ToString() == "1")
                ViewBag.Role = dotazyUzivAdmin.DejVseckyRole().ToList();
            else
                ViewBag.Role = dotazyUzivAdmin.DejVseckyRoleKromeZadane(1).ToList();

            return View(editovanyUzivatel);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult EditaceUzivatele(int id, FormCollection collection)
        {
            uzivatel editovanyUzivatel = dotazyUzivAdmin.DejUzivatele(id);
            uziv_adresa uziv_Adresa = dotazyUzivAdmin.DejUzivAdres(id);
            adresa adresa = dotazyUzivAdmin.DejAdresuPodleIDAdresy((int)uziv_Adresa.id_adresa);

            if (editovanyUzivatel.IsValid)
            {
                UpdateModel(editovanyUzivatel);
                UpdateModel(adresa);
                dotazyUzivAdmin.Save();
                return RedirectToAction("DetailUzivatele", "UzivateleAdmin", new { id = editovanyUzivatel.id_uzivatele });
            }
            else
            {
                ControllerHelpers.AddRuleViolations(ModelState, editovanyUzivatel.GetRuleViolations());
                ControllerHelpers.AddRuleViolations(ModelState, adresa.GetRuleViolations());
            }

            return View(editovanyUzivatel);
        }

        public ActionResult GenerovaniNovehoHesla()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult GenerovaniNovehoHesla(FormCollection formHodnoty)
        {
            SifrovaniHesla zasifrovaniHesla = new SifrovaniHesla();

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

            if (Session["idRole"].ToString() == "1")
                ViewBag.Role = dotazyUzivAdmin.DejVseckyRole().ToList();
            else
                ViewBag.Role = dotazyUzivAdmin.DejVseckyRoleKromeZadane(1).ToList();

            return View(editovanyUzivatel);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult PrirazeniRole(int id, FormCollection formHodnoty)
        {
            uzivatel editovanyUzivatel = dotazyUzivAdmin.DejUzivatele(id);

            try
            {
                UpdateModel(editovanyUzivatel);
                dotazyUzivAdmin.Save();
                return RedirectToAction("DetailUzivatele", "UzivateleAdmin", new { id = editovanyUzivatel.id_uzivatele });
            }
            catch (Exception)
            {
                return RedirectToAction("DetailUzivatele", "UzivateleAdmin", new { id = editovanyUzivatel.id_uzivatele });
            }
        }

        public ActionResult Delete(int id)
        {
            return View();
        }

        [HttpPost]
        public ActionResult Delete(int id, FormCollection collection)
        {
            try
            {
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }
    }
}
