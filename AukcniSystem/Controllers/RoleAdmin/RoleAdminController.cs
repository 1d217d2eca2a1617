/*
 * Lists, creates, edits and deletes roles through one RoleAdminDotazy instance held by the
 * controller. Each parameterless or id-only action renders a form, and its same-named POST
 * overload processes that form. Every write action loads or builds a role entity through that
 * instance, changes it, and then calls Save. Deletion is refused while the role is still assigned,
 * and the outcome message is passed to the next request through Session["SmazanaRole"].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using AukcniSystem.Models.RoleAdmin;
using AukcniSystem.Models;

namespace AukcniSystem.Controllers.RoleAdmin
{
    /// <summary>
    /// CRUD pro práci s rolemi
    /// </summary>
    public class RoleAdminController : Controller
    {
        /// <summary>
        /// Shared by every action, so entities loaded here are the ones Save later writes.
        /// </summary>
        RoleAdminDotazy dotazyRole = new RoleAdminDotazy();

        //CRUD
        //READ - výpis všech rolí
        public ActionResult Index()
        {
            List<role> vypisVsechRoli = dotazyRole.DejVseckyRole().ToList();
            return View(vypisVsechRoli);
        }

        //CREATE - vložit roli
        public ActionResult VytvoritRoli()
        {
            return View();
        }

        //////////////////////////////////////////////////

        [AcceptVerbs(HttpVerbs.Post)]
        //pro zadanou roli jí vloží do db
        public ActionResult VytvoritRoli(FormCollection formHodnoty) //FormCollection - zachyt hodnot zadaných ve view
        {
            role novaRole = new role();
            novaRole.nazev_role = formHodnoty["nazev_role"];    //název role (proměnnou kt. nastavuji)=název stejnojmennho

            //pokud jsou údaje zadány správě - ulož je:
            if (formHodnoty["nazev_role"] == "")   //kontrola, zda je Nazev zadán
            {
                ViewBag.ErrorRole = "Nezadal jste název role!";
                return View();
            }
            else
            {
                // UlozRoli is called before Save. Calling Save alone would leave the new role
                // unwritten.
                dotazyRole.UlozRoli(novaRole);
                dotazyRole.Save();  //uložení dat do db
                return RedirectToAction("Index"); //pokd se to povedlo - vrať seznam rolí
            }
        }

        //////////////////////////////////////////////////

        //UPDATE - upravit roli
        public ActionResult EditaceRole(int id)     //id role
        {
            role roleDoEditace = dotazyRole.VratRoliPodleId(id);
            return View(roleDoEditace);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult EditaceRole(int id, FormCollection collection)     
        {
            role roleEditovana = dotazyRole.VratRoliPodleId(id);
            try
            {
                // UpdateModel copies posted values onto matching properties of the loaded entity.
                // If it throws, Save is skipped.
                UpdateModel(roleEditovana); // nastaví vlastnosti dle formulářových hodnot
                dotazyRole.Save();
                return RedirectToAction("Index"); //pokud se to povedlo - provrať seznam rolí
            }
            catch
            {
                // Redisplays the form with the entity as it stood after the failed binding.
                return View(roleEditovana);
            }
        }

        ///////////////////////////////////////////////

        //DELETE - vymazat roli
        public ActionResult SmazatRoli(int id)
        {
            role roleSmazat = dotazyRole.VratRoliPodleId(id);
            //pokud id role neexistuje:
            if (roleSmazat == null)
                return RedirectToAction("Index");   //vyber si pro editaci ze seznamu rolí
            else
                return View(roleSmazat);    //najdi podle id příslušnou roli
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult SmazatRoli(int id, FormCollection collection)
        {
            role roleSmazat = dotazyRole.VratRoliPodleId(id);   //roli kt. chci smazat
            // The returned count is also put into the refusal message.
            int roleJeNastavena = dotazyRole.JeRolePridelena(id);   //zjisti, jestli je role přidělena

            //pokus se smazat roli:
            try
            {
                // For example, a count of 3 skips deletion and stores a message that mentions 3
                // users.
                if (roleJeNastavena == 0)   //0 - role není nastavena u žádného uživatele
                {
                    dotazyRole.SmazatRole(roleSmazat);
                    dotazyRole.Save();
                    Session["SmazanaRole"] = "Role byla smazána!";  //hláška, pokud akce byla úspěšná
                    return RedirectToAction("Index");
                }
                else
                    Session["SmazanaRole"] = "Nelze smazat, neboť role je nastavena " + roleJeNastavena + " uživateli!";    //chybová hláška
                return RedirectToAction("Index");
            }//jestliže nastane chyba
            catch
            {
                // No message is set on an exception, so any earlier Session["SmazanaRole"] value
                // stays as it was.
                return RedirectToAction("Index");
            }
        }
    }
}
