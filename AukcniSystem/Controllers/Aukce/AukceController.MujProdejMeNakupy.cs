/*
 * Builds the seller's and buyer's auction listing pages for the user whose id is held in session
 * under "idUziv". Each POST action reads one radio value from the form and loads the matching
 * auction list from dotazyAukce into a ViewBag property. It then stores per-auction extras in
 * ViewData under keys made of a prefix plus the auction id, which the view must read back with the
 * same keys. A radio value that matches no branch loads nothing, and the view renders without a
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using AukcniSystem.Models.Aukce;
using AukcniSystem.Models;

namespace AukcniSystem.Controllers.Aukce
{
    public partial class AukceController : Controller
    {
        [AcceptVerbsAttribute(HttpVerbs.Post)]
        public ActionResult MujProdej(FormCollection formHodnoty)
        {
            // Each branch fills a differently named ViewBag property, so the view receives only
            // the chosen list and the others stay null.
            if (formHodnoty["MujProdejRadio"] == "Prodavam")
            {
                // Session["idUziv"] must hold a numeric id: a missing entry throws
                // NullReferenceException on ToString, and non-numeric text makes Int32.Parse throw
                // FormatException.
                ViewBag.Prodavam = dotazyAukce.DejProdavam(Int32.Parse(Session["idUziv"].ToString())).ToList();

                // The as cast gives a list only if the stored object is exactly a List<aukce>;
                // otherwise it yields null and the foreach throws.
                foreach (aukce a in ViewBag.Prodavam as List<aukce>)
                {
                    // For auction 42 this fills "MaxCena42", "PocPrihozu42" and "Fotka42", costing
                    // three queries per auction.
                    ViewData["MaxCena" + a.id_aukce] = dotazyAukce.DejMaxPrihoz((int)a.id_aukce);
                    ViewData["PocPrihozu" + a.id_aukce] = dotazyAukce.PocetPrihozuNaAukci((int)a.id_aukce);
                    ViewData["Fotka" + a.id_aukce] = dotazyAukce.DejMiniaturu(a.id_aukce).ToList();
                }
            }                       
            else if (formHodnoty["MujProdejRadio"] == "Prodano")
            {
                ViewBag.Prodano = dotazyAukce.DejProdano(Int32.Parse(Session["idUziv"].ToString())).ToList();

                // Sold auctions come back as AukceProdanoPohled rather than aukce, but they get
                // the same three ViewData keys.
                foreach (AukceProdanoPohled a in ViewBag.Prodano as List<AukceProdanoPohled>)
                {
                    ViewData["MaxCena" + a.id_aukce] = dotazyAukce.DejMaxPrihoz((int)a.id_aukce);
                    ViewData["PocPrihozu" + a.id_aukce] = dotazyAukce.PocetPrihozuNaAukci((int)a.id_aukce);
                    ViewData["Fotka" + a.id_aukce] = dotazyAukce.DejMiniaturu(a.id_aukce).ToList();
                }
            }
            else if (formHodnoty["MujProdejRadio"] == "Neprodano")
            {
                ViewBag.Neprodano = dotazyAukce.DejNeprodano(Int32.Parse(Session["idUziv"].ToString())).ToList();

                foreach (aukce a in ViewBag.Neprodano as List<aukce>)
                {
                    ViewData["MaxCena" + a.id_aukce] = dotazyAukce.DejMaxPrihoz((int)a.id_aukce);
                    ViewData["PocPrihozu" + a.id_aukce] = dotazyAukce.PocetPrihozuNaAukci((int)a.id_aukce);
                    ViewData["Fotka" + a.id_aukce] = dotazyAukce.DejMiniaturu(a.id_aukce).ToList();
                }
            }
            else if (formHodnoty["MujProdejRadio"] == "KeZverejneni")
            {
                ViewBag.KeZverejneni = dotazyAukce.DejKeZverejneni(Int32.Parse(Session["idUziv"].ToString())).ToList();

                foreach (aukce a in ViewBag.KeZverejneni as List<aukce>)
                {
                    ViewData["MaxCena" + a.id_aukce] = dotazyAukce.DejMaxPrihoz((int)a.id_aukce);
                    ViewData["PocPrihozu" + a.id_aukce] = dotazyAukce.PocetPrihozuNaAukci((int)a.id_aukce);
                    ViewData["Fotka" + a.id_aukce] = dotazyAukce.DejMiniaturu(a.id_aukce).ToList();
                }
            }
            else if (formHodnoty["MujProdejRadio"] == "Blokovane")
            {
                ViewBag.Blokovane = dotazyAukce.DejBlokovane(Int32.Parse(Session["idUziv"].ToString())).ToList();

                foreach (aukce a in ViewBag.Blokovane as List<aukce>)
                {
                    ViewData["MaxCena" + a.id_aukce] = dotazyAukce.DejMaxPrihoz((int)a.id_aukce);
                    ViewData["PocPrihozu" + a.id_aukce] = dotazyAukce.PocetPrihozuNaAukci((int)a.id_aukce);
                    ViewData["Fotka" + a.id_aukce] = dotazyAukce.DejMiniaturu(a.id_aukce).ToList();
                }
            }
            // Renders the view named after the action, with whichever list the chosen branch
            // loaded.
            return View();
        }

        
        /// <summary>
        /// The GET version renders the form with no lists loaded, until the user posts a choice.
        /// </summary>
        public ActionResult MeNakupy()
        {    
            return View();
        }

        [AcceptVerbsAttribute(HttpVerbs.Post)]
        public ActionResult MeNakupy(FormCollection formHodnoty)
        {
            // The buyer-side lists store only a thumbnail per auction, under "min" plus the id,
            // fetched with VratMiniaturu rather than DejMiniaturu.
            if (formHodnoty["MeNakupyRadio"] == "Prihazuji")
            {
                ViewBag.Prihazuju = dotazyAukce.DejPrihazuji(Int32.Parse(Session["idUziv"].ToString())).ToList();

                foreach (AukceZakoupenoPohled a in ViewBag.Prihazuju as List<AukceZakoupenoPohled>)
                {
                    ViewData["min" + a.id_aukce] = dotazyAukce.VratMiniaturu(a.id_aukce).ToList();
                }
            }
            else if (formHodnoty["MeNakupyRadio"] == "Zakoupeno")
            {
                ViewBag.Zakoupeno = dotazyAukce.DejZakoupeno(Int32.Parse(Session["idUziv"].ToString())).ToList();

                foreach (AukceZakoupenoPohled a in ViewBag.Zakoupeno as List<AukceZakoupenoPohled>)
                {
                    ViewData["min" + a.id_aukce] = dotazyAukce.VratMiniaturu(a.id_aukce).ToList();
                }
            }
            // This starts a new if rather than else if, but because the compared values differ, at
            // most one of the three branches runs.
            if (formHodnoty["MeNakupyRadio"] == "Nevyhrano")
            {
                ViewBag.Nevyhrano = dotazyAukce.DejNevyhrano(Int32.Parse(Session["idUziv"].ToString())).ToList();

                foreach (AukceZakoupenoPohled a in ViewBag.Nevyhrano as List<AukceZakoupenoPohled>)
                {
                    ViewData["min" + a.id_aukce] = dotazyAukce.VratMiniaturu(a.id_aukce).ToList();
                }
            }

            return View();
        }
    }
}
