/*
 * Lets a logged-in user list, add, change and delete reminders for auctions they watch. Each GET
 * action builds the form, with hour choices 0 to 23 and minute choices 0 to 59. The matching POST
 * subtracts the chosen hours and minutes from the auction's end time to get the time a message
 * should be sent. All actions read the user id from Session["idUziv"] and parse it as an int. They
 * work through the query object in the field below, whose Save commits the queued changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Data.Linq;
using Microsoft.CSharp.RuntimeBinder;
using System.Data.Linq.Mapping;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Mvc;
using AukcniSystem.Models;

namespace AukcniSystem.Controllers.AukceSledovani
{
    public class AukceSledovaniController : Controller
    {
        /// <summary>
        /// Created with the controller, so the queries and the Save call in one action share this
        /// query object and its pending changes.
        /// </summary>
        Models.AukceSledovani.AukceSledovaniDotazy dotazySledovani = new AukcniSystem.Models.AukceSledovani.AukceSledovaniDotazy();
        public ActionResult Index()
        {
            // ToList runs the query here, so the view gets a finished list rather than a deferred
            // query.
            ViewBag.SledovaneAukce = dotazySledovani.DejUzivateloviSledovaneAukce(int.Parse(Session["idUziv"].ToString())).ToList();
            return View();
        }

        public ActionResult UlozDoSledovanychAukci(int id)
        {
            List<string> seznamCisel = new List<string>();
            // Builds the strings "0" to "23"; the SelectList uses each string as both the value
            // and the displayed text.
            for (int i = 0; i < 24; i++)
            {
                seznamCisel.Add(i.ToString());
            }
            ViewData["pripomenouZaHodiny"] = new SelectList(seznamCisel);

            seznamCisel = new List<string>();
            // Builds the strings "0" to "59" for the minute dropdown.
            for (int i = 0; i < 60; i++)
            {
                seznamCisel.Add(i.ToString());
            }
            ViewData["pripomenouZaMinuty"] = new SelectList(seznamCisel);

            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult UlozDoSledovanychAukci(int id, FormCollection formHodnoty)
        {
            try
            {
                aukce aukce = dotazySledovani.VratAukciPodleID(id);

                sledovani_aukci sledAukce = new sledovani_aukci();
                DateTime date = aukce.datum_konec;
                // The reminder comes before the end: an auction ending at 12:30 with hodiny "2"
                // and minuty "45" gives 09:45. A missing or non-numeric value makes int.Parse
                // throw, and the catch redisplays the form.
                date = date.AddHours(-int.Parse(formHodnoty["hodiny"]));
                date = date.AddMinutes(-int.Parse(formHodnoty["minuty"]));

                // The date goes out through the current culture's general 'G' pattern and is
                // parsed back at 63, so any fraction of a second is dropped.
                string[] retezeceDatumu = date.GetDateTimeFormats('G');

                sledAukce.id_aukce = id;
                sledAukce.id_uzivatele = int.Parse(Session["idUziv"].ToString());
                sledAukce.zaslat_zpravu = DateTime.Parse(retezeceDatumu[0]);

                // The insert is only queued; Save on the next line writes it to the database.
                dotazySledovani.UlozeniSledovani(sledAukce);
                dotazySledovani.Save();

                return RedirectToAction("Index", "Home");
            }
            catch
            {
                return View();
            }
        }
        public ActionResult UpravaSledovaniAukce(int id)
        {
            List<string> seznamCisel = new List<string>();
            for (int i = 0; i < 24; i++)
            {
                seznamCisel.Add(i.ToString());
            }
            ViewData["pripomenouZaHodiny"] = new SelectList(seznamCisel);

            seznamCisel = new List<string>();
            for (int i = 0; i < 60; i++)
            {
                seznamCisel.Add(i.ToString());
            }
            ViewData["pripomenouZaMinuty"] = new SelectList(seznamCisel);

            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult UpravaSledovaniAukce(int id, FormCollection formHodnoty)
        {
            try
            {
                aukce aukce = dotazySledovani.VratAukciPodleID(id);

                // Uses the same calculation as the add action, from the auction's current end
                // time.
                DateTime date = aukce.datum_konec;
                date = date.AddHours(-int.Parse(formHodnoty["hodiny"]));
                date = date.AddMinutes(-int.Parse(formHodnoty["minuty"]));

                string[] retezeceDatumu = date.GetDateTimeFormats('G');


                // Fetches the user's existing record for this auction and changes only its send
                // time.
                sledovani_aukci sledAukce = dotazySledovani.DejSledovani(int.Parse(Session["idUziv"].ToString()), id);
                sledAukce.zaslat_zpravu = DateTime.Parse(retezeceDatumu[0]);

                // The property list lets model binding touch only zaslat_zpravu, so no other field
                // of the record can be changed from the form.
                UpdateModel(sledAukce, new[] { "zaslat_zpravu" });
                dotazySledovani.Save();

                return RedirectToAction("Index","Home");
            }
            catch
            {
                return View();
            }
        }

        public ActionResult SmazatSledovani(int id)
        {
            // Shows the record for confirmation; the POST below looks it up again by session user
            // and auction id rather than taking it from the form.
            var sledovaniAukce = dotazySledovani.DejSledovani(int.Parse(Session["idUziv"].ToString()), id);
            return View(sledovaniAukce);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult SmazatSledovani(int id, FormCollection collection)
        {
            try
            {
                var sledovaniAukce = dotazySledovani.DejSledovani(int.Parse(Session["idUziv"].ToString()), id);
                dotazySledovani.SmazatSledovaniAukci(sledovaniAukce);
                dotazySledovani.Save();
                // Returns to this controller's list, while the add and update actions go to Home.
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }
    }
}
