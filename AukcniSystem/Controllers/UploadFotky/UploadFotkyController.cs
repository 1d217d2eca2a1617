/*
 * Adds photos to the auction whose id is held in Session["idAukce"]; without that value, both
 * actions send the user back to auction creation. Each upload is written as a thumbnail JPEG and a
 * full-size JPEG under ~/Content/fotky and recorded as a fotky_aukce row. The page is then shown
 * again with the auction's photos.
 */
using System;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using AukcniSystem.Models;
using AukcniSystem.Models.UploadFotky;

namespace AukcniSystem.Controllers.UploadFotky
{
    public class UploadFotkyController : Controller
    {
        ImageModel dotazyFotky = new ImageModel();

        //
        // GET: /UploadFotky/Upload

        public ActionResult Upload()
        {
            //aukce se bere ze Session, kterou nastaví založení nové aukce
            if (Session["idAukce"] == null)
            {
                return RedirectToAction("NovaAukceTypyKategorie", "Aukce");
            }
            // The Session value must be a boxed long; the cast fails for any other type.
            long idAukce = (long)Session["idAukce"];

            ViewBag.Aukce = dotazyFotky.VratAukciPodleID((int)idAukce);
            ViewBag.Fotky = dotazyFotky.DejFotkyKAukci(idAukce).ToList();

            return View();
        }

        //
        // POST: /UploadFotky/Upload

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Upload(ImageModel model)
        {
            if (Session["idAukce"] == null)
            {
                return RedirectToAction("NovaAukceTypyKategorie", "Aukce");
            }
            long idAukce = (long)Session["idAukce"];

            if (ModelState.IsValid)     //soubor byl vybrán
            {
                // A GUID in N format gives a 32-character hex name, shared by both files, with the
                // _min suffix marking the thumbnail.
                string jmeno = Guid.NewGuid().ToString("N");
                string slozka = Server.MapPath("~/Content/fotky");
                Directory.CreateDirectory(slozka);                      //složka se vytvoří, pokud chybí
                slozka += Path.DirectorySeparatorChar;

                //miniatura čtverec 100x100, plná velikost nejvýše 800 px na delší straně
                ImageModel.ResizeAndSave(slozka, jmeno + "_min", model.ImageUploaded.InputStream, 100, true);
                model.ImageUploaded.InputStream.Position = 0;            //stream se čte podruhé od začátku
                ImageModel.ResizeAndSave(slozka, jmeno, model.ImageUploaded.InputStream, 800, false);

                fotky_aukce fotka = new fotky_aukce();
                fotka.id_aukce = idAukce;
                fotka.cesta_miniatura = "~/Content/fotky/" + jmeno + "_min.jpg";
                fotka.cesta_full = "~/Content/fotky/" + jmeno + ".jpg";
                fotka.datum_uploadu = DateTime.Now;
                // ContentLength is the size in bytes of the uploaded file, not of the resized
                // copies.
                fotka.velikost_fotky = model.ImageUploaded.ContentLength;
                fotka.ikonka = dotazyFotky.JeFotka(idAukce) == 0 ? "A" : "N";    //první fotka aukce je její ikonka (miniatura v seznamech)

                dotazyFotky.UlozFotkuDoDB(fotka);
                dotazyFotky.Save();
            }

            // The view is rendered directly instead of redirecting, and because the photo was
            // saved above, the refreshed list includes it.
            ViewBag.Aukce = dotazyFotky.VratAukciPodleID((int)idAukce);
            ViewBag.Fotky = dotazyFotky.DejFotkyKAukci(idAukce).ToList();

            return View();
        }
    }
}
