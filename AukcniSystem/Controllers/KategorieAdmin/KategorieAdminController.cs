/*
 * Provides the admin pages for auction categories, which form a hierarchy through
 * `id_pod_kategorie`: a null value marks a top-level category, and any other value points to the
 * parent. GET actions load a category or a list through the shared query object, and put extra
 * lists for the views into ViewBag. POST actions either bind form values onto a loaded entity or
 * build a new `kategorie_aukce` by hand. They then check `IsValid`, copy `GetRuleViolations` into
 * ModelState on failure, call `Save` only after validation passes, and redirect to the affected
 * parent's details.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using AukcniSystem.Models;
using System.Data.Linq;
using AukcniSystem.Models.KategorieAdmin;
using AukcniSystem.Helper;

namespace AukcniSystem.Controllers.KategorieAdmin
{
    public class KategorieAdminController : Controller
    {
        //
        // GET: /KategorieAdmin/
        KategorieAdminDotazy dotazyKategorieAdmin = new KategorieAdminDotazy();
        public ActionResult Index()
        {
            return View();
        }

        //
        // GET: /KategorieAdmin/DetailsHlKategorie/5
        public ActionResult DetailsHlKategorie(int id)
        {
            // Returns the category and its direct children; the id must match an existing
            // category, because `hlKat` is dereferenced without a null check.
            var hlKat = dotazyKategorieAdmin.VratKategoriePodleIDKategorieAukce(id);
            ViewBag.podKategorie = dotazyKategorieAdmin.VratKategoriiPodleIdPodKategorie((int)hlKat.id_kategorie_aukce).ToList();
            return View(hlKat);
        }

        //
        // GET: /KategorieAdmin/ZobrazHlKategorie
        public ActionResult ZobrazHlKategorie()
        {
            // Lists the categories with a null `id_pod_kategorie`, which is how `Vytvor` stores
            // top-level categories.
            var hlavniKategorie = dotazyKategorieAdmin.DejKategorieKdeIdPodKatJeNull().ToList();

            return View(hlavniKategorie);
        }

        //
        // GET: /KategorieAdmin/EditHlKategorii
        public ActionResult EditHlKategorii(int id)
        {
            var podkategorie = dotazyKategorieAdmin.VratKategoriePodleIDKategorieAukce(id);

            return View(podkategorie);
        }

        //
        // POST: /KategorieAdmin/EditHlKategorii/5
        [HttpPost]
        public ActionResult EditHlKategorii(int id, FormCollection formHodnoty)
        {

            var upravKategorie = dotazyKategorieAdmin.VratKategoriePodleIDKategorieAukce(id);

            // `UpdateModel` copies every posted value whose name matches a property onto the
            // loaded entity, and `Save` writes the changes without an `IsValid` check.
            UpdateModel(upravKategorie);
            dotazyKategorieAdmin.Save();
            return RedirectToAction("ZobrazHlKategorie");
        }

        //
        // GET: /KategorieAdmin/EditPodKategorii/5
        public ActionResult EditPodKategorii(int id)
        {
            // Besides the category itself, the view gets the top-level list and, in
            // `ViewBag.PodKategorie`, the children of the parent's parent.
            var podkategorie = dotazyKategorieAdmin.VratKategoriePodleIDKategorieAukce(id);
            ViewBag.HlavniKategorie = dotazyKategorieAdmin.DejKategorieKdeIdPodKatJeNull().ToList();
            try
            {
                // If the category has no parent, `kategorie_aukce1` is null; if the parent is
                // top-level, its `id_pod_kategorie` is null and the cast throws. Either way the
                // empty catch leaves `ViewBag.PodKategorie` unset.
                ViewBag.PodKategorie = dotazyKategorieAdmin.VratKategoriiPodleIdPodKategorie((int)podkategorie.kategorie_aukce1.id_pod_kategorie);
            }
            catch (Exception)
            { }
            return View(podkategorie);
        }

        //
        // POST: /KategorieAdmin/EditPodKategorii/5
        [HttpPost]
        public ActionResult EditPodKategorii(int id, FormCollection formHodnoty)
        {
            var upraveni = dotazyKategorieAdmin.VratKategoriePodleIDKategorieAukce(id);
            // Only `nazev` and `id_pod_kategorie` are bound from the form, so every other column
            // keeps its stored value.
            UpdateModel(upraveni, new[] { "nazev", "id_pod_kategorie" });

            if (upraveni.IsValid)
            {
                dotazyKategorieAdmin.Save();
                // The redirect goes to the parent now stored on the entity, so moving a category
                // shows the destination parent's details.
                return RedirectToAction("DetailsHlKategorie", new { id = upraveni.id_pod_kategorie });
            }
            else
            {
                // Re-rendering the form needs the same ViewBag lists as the GET action, so they
                // are rebuilt here after the rule violations are added to ModelState.
                ControllerHelpers.AddRuleViolations(ModelState, upraveni.GetRuleViolations());
                ViewBag.HlavniKategorie = dotazyKategorieAdmin.DejKategorieKdeIdPodKatJeNull().ToList();
                if (upraveni.kategorie_aukce1.id_pod_kategorie != null) //sourozenci nadřazené kategorie jen pod hlavní kategorií
                    ViewBag.PodKategorie = dotazyKategorieAdmin.VratKategoriiPodleIdPodKategorie((int)upraveni.kategorie_aukce1.id_pod_kategorie);
                return View(upraveni);
            }
           
        }

        //
        // GET: /KategorieAdmin/VytvorPodKategorii
        public ActionResult VytvorPodKategorii()
        {
            // Every category is offered as a possible parent, not only the top-level ones.
            ViewBag.HlavniKategorie = dotazyKategorieAdmin.VratVseckyKategorie().ToList();
            return View();
        }

        //
        // POST: /KategorieAdmin/VytvorPodKategorii
        [HttpPost]
        public ActionResult VytvorPodKategorii(FormCollection formHodnoty)
        {
            var vytvoreni = new kategorie_aukce();
            vytvoreni.nazev = formHodnoty["nazev"];
            // `int.Parse` throws if the `id_pod_kategorie` field is missing or not a whole number,
            // before any validation runs.
            vytvoreni.id_pod_kategorie = int.Parse(formHodnoty["id_pod_kategorie"]);

            if (vytvoreni.IsValid)
            {
                dotazyKategorieAdmin.UlozitKategorii(vytvoreni);
                dotazyKategorieAdmin.Save();

                return RedirectToAction("DetailsHlKategorie", new { id = vytvoreni.id_pod_kategorie });
            }
            else
            {
                ControllerHelpers.AddRuleViolations(ModelState, vytvoreni.GetRuleViolations());
                ViewBag.HlavniKategorie = dotazyKategorieAdmin.VratVseckyKategorie().ToList();
                return View(vytvoreni);
            }
        }

        //
        // GET: /KategorieAdmin/Vytvor
        public ActionResult Vytvor()
        {
            return View();
        }

        //
        // POST: /KategorieAdmin/Vytvor
        [HttpPost]
        public ActionResult Vytvor(FormCollection formHodnoty)
        {
            // Creates a top-level category and its first child from one form, after validating the
            // view model and before any entity exists.
            var vytvor = new VytvorHlPodKategorieModel();
            vytvor.NazevHlKategorie = formHodnoty["NazevHlKategorie"];
            vytvor.NazevPodKategorie = formHodnoty["NazevPodKategorie"];

            if (vytvor.IsValid)
            {
                var hlNova = new kategorie_aukce();
                var podNova = new kategorie_aukce();

                hlNova.nazev = vytvor.NazevHlKategorie;
                hlNova.id_pod_kategorie = null;
                dotazyKategorieAdmin.UlozitKategorii(hlNova);
                // This first `Save` has to run before `hlNova.id_kategorie_aukce` is read, so that
                // the new parent has its database-generated key. If the second `Save` fails, the
                // parent stays stored without a child.
                dotazyKategorieAdmin.Save();

                podNova.nazev = vytvor.NazevPodKategorie;
                podNova.id_pod_kategorie = hlNova.id_kategorie_aukce;
                dotazyKategorieAdmin.UlozitKategorii(podNova);
                dotazyKategorieAdmin.Save();
                // Renders the Index view directly instead of redirecting.
                return View("Index");
            }
            else
            {
                ControllerHelpers.AddRuleViolations(ModelState, vytvor.GetRuleViolations());
                return View(vytvor);
            }
           
        }

        //
        // GET: /KategorieAdmin/ZobrazPodkategorieHlavnich
        public ActionResult ZobrazPodkategorieHlavnich()
        {
            // Loads a list for display; the query is run immediately by `ToList`.
            var podkategorie = dotazyKategorieAdmin.DejPodkategorieHlavnichKategorii().ToList();
            return View(podkategorie);
        }

        //
        // GET: /KategorieAdmin/ZobrazKategoriePodkategorie
        public ActionResult ZobrazKategoriePodkategorie( int id)
        {
            var podkategorie = dotazyKategorieAdmin.DejKategoriePodKategorii(id).ToList();
            return View(podkategorie);
        }



        //
        // GET: /KategorieAdmin/Edit/5

        public ActionResult Edit(int id)
        {
            return View();
        }

        //
        // POST: /KategorieAdmin/Edit/5

        [HttpPost]
        public ActionResult Edit(int id, FormCollection collection)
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

        //
        // GET: /KategorieAdmin/Delete/5

        public ActionResult Delete(int id)
        {
            // Shows a confirmation page; an unknown id leads back to Index.
            kategorie_aukce smazanaKategorie = dotazyKategorieAdmin.VratKategoriePodleIDKategorieAukce(id);
            if (smazanaKategorie == null)
                return RedirectToAction("Index");
            return View(smazanaKategorie);
        }


        //
        // POST: /KategorieAdmin/Delete/5

        [HttpPost]
        public ActionResult Delete(int id, FormCollection collection)
        {
            kategorie_aukce smazanaKategorie = dotazyKategorieAdmin.VratKategoriePodleIDKategorieAukce(id);
            if (smazanaKategorie == null)
                return RedirectToAction("Index");
            //kategorii lze smazat, jen pokud nemá podkategorie ani aukce
            int pocetPodkategorii = dotazyKategorieAdmin.VratKategoriiPodleIdPodKategorie(id).Count();
            int pocetAukci = dotazyKategorieAdmin.PocetAukciVKategorii(id);

            // Deletion goes ahead only when both counts are zero. For example, with 2 children and
            // 1 auction, nothing is deleted and the message reports 2 and 1.
            if (pocetPodkategorii == 0 && pocetAukci == 0)
            {
                dotazyKategorieAdmin.SmazatKategorii(smazanaKategorie);
                dotazyKategorieAdmin.Save();
                // The deleted entity is still readable in memory: a null parent leads to the
                // top-level list, otherwise to the former parent's details.
                if (smazanaKategorie.id_pod_kategorie == null)
                    return RedirectToAction("ZobrazHlKategorie");
                return RedirectToAction("DetailsHlKategorie", new { id = smazanaKategorie.id_pod_kategorie });
            }
            else
            {
                ViewBag.KategorieMazani = "Kategorii nelze smazat, neboť obsahuje " + pocetPodkategorii + " podkategorií a " + pocetAukci + " aukcí!";
                return View(smazanaKategorie);
            }
        }
    }
}
