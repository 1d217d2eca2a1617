/*
 * Drives the selling pages of the running web for freshly registered users. NovaAukce posts step 1
 * and then step 2 of the new-auction wizard on one visitor, because step 2 relies on choices kept
 * in that visitor's session. Nahraj uploads photos for the auction just created, and IdAukce pulls
 * the auction id from the page returned after step 2. Tests then check photos and thumbnails,
 * validation messages, editing with its lock after the first bid, and the filters of the sales
 * overview.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace AukcniSystem.Tests
{
    /// <summary>
    /// Prodej přes běžící web: založení aukce (typ a kategorie, údaje, fotky), editace aukce a můj prodej.
    /// </summary>
    [Collection("Web")]
    public class ProdejTests
    {
        readonly WebFixture web;
        public ProdejTests(WebFixture web) { this.web = web; }

        /// <summary>Malý JPEG 40x30 (červená plocha) vyrobený pro test.</summary>
        static readonly byte[] Jpeg = Convert.FromBase64String("/9j/4AAQSkZJRgABAQAAAQABAAD/2wBDABALDA4MChAODQ4SERATGCgaGBYWGDEjJR0oOjM9PDkzODdASFxOQERXRTc4UG1RV19iZ2hnPk1xeXBkeFxlZ2P/2wBDARESEhgVGC8aGi9jQjhCY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2P/wAARCAAeACgDASIAAhEBAxEB/8QAFQABAQAAAAAAAAAAAAAAAAAAAAX/xAAUEAEAAAAAAAAAAAAAAAAAAAAA/8QAFgEBAQEAAAAAAAAAAAAAAAAAAAUG/8QAFBEBAAAAAAAAAAAAAAAAAAAAAP/aAAwDAQACEQMRAD8AigJbeAAAAAAAAAAP/9k=");

        /// <summary>
        /// Krok 1 (Aukce s Kup teď, Sport &gt; Cyklistika) a krok 2 nové aukce od 1 Kč s Českou poštou za 150 Kč
        /// (cena u Dobírky je vyplněná bez zaškrtnutí); vrací stránku po odeslání kroku 2.
        /// </summary>
        static string NovaAukce(Navstevnik n, string titulek, string kupTed, bool zacitHned = true)
        {
            // Must run before the step 2 post on the same visitor. The last two category levels
            // get 23, which the step-one test shows as the "no further subcategory" option.
            n.Post("/Aukce/NovaAukceTypyKategorie", "puntikTypyAukce", "3", "idHlavniKategorie", "4", "idPodKategorie", "5",
                "idPodPodKatgorie", "23", "id3PodKatgorie", "23");
            // Delivery methods are paired as checkbox+N and textbox+N. Only checkbox+2 is sent, so
            // textbox+4 carries a price without its box and must not appear on the auction page.
            // With zacitHned false, DatumSiZvolim is empty, which leaves the auction waiting for
            // publishing.
            return n.Post("/Aukce/ZalozeniNoveAukce", "titulek_aukce", titulek, "popis_aukce", "Popis: " + titulek, "cenaPrihazovani", "1",
                "cenaKupTedka", kupTed, "kusyZbozi", "1", "DatumSiZvolim", zacitHned ? "ano" : "", "datum_zacatek", DateTime.Today.ToString("d.M.yyyy"),
                "datum_konec", "6", "doba_dodani", "2", "checkbox+2", "2", "textbox+2", "150", "textbox+1", "", "textbox+3", "", "textbox+4", "40");
        }

        /// <summary>Odešle formulář fotky; prázdný soubor jde jako nevybraný soubor prohlížeče (filename="").</summary>
        static string Nahraj(Navstevnik n, byte[] soubor)
        {
            var pole = new ByteArrayContent(soubor);
            // The header is written by hand so that an empty array goes out with an empty
            // filename, like a browser with no file chosen; a non-empty array is named as a jpg.
            pole.Headers.Add("Content-Disposition", "form-data; name=\"ImageUploaded\"; filename=\"" + (soubor.Length > 0 ? "foto.jpg" : "") + "\"");
            var obsah = new MultipartFormDataContent { pole };
            // Uses Odeslat rather than Post, so the body is neither HTML-decoded nor checked for a
            // failing status.
            return n.Odeslat(new HttpRequestMessage(HttpMethod.Post, "/UploadFotky/Upload") { Content = obsah }).Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Returns the first auction id linked on the page, or an empty string when there is no
        /// such link.
        /// </summary>
        static string IdAukce(string stranka) => Regex.Match(stranka, "/Aukce/ZobrazAukci/(\\d+)").Groups[1].Value;

        [Fact]
        public void KrokJednaNabidneTypyAKategorieADalsiPodkategorieJakoJson()
        {
            var n = web.Prihlaseny("pr_tereza", "Petr");
            string krok1 = n.Get("/Aukce/NovaAukceTypyKategorie");
            Assert.Contains("name=\"puntikTypyAukce\" type=\"radio\" value=\"3\"", krok1);
            Assert.Contains("<select id=\"idPodKategorie\" name=\"idPodKategorie\"><option value=\"2\">Mobilní telefony</option>", krok1);
            Assert.Contains("<select id=\"id3PodKatgorie\" name=\"id3PodKatgorie\"><option value=\"23\">Není další podkategorie</option>", krok1);
            // The subcategory endpoint answers with JSON select items, and category 4 must offer
            // 5, the subcategory NovaAukce uses.
            Assert.Contains("{\"Selected\":false,\"Text\":\"Cyklistika\",\"Value\":\"5\"}", n.Get("/Aukce/KategorieSelectedPodkategorie?idKat=4"));

            // Posting step 1 returns step 2, which echoes the chosen type and category path and
            // offers the delivery checkboxes.
            string krok2 = n.Post("/Aukce/NovaAukceTypyKategorie", "puntikTypyAukce", "2", "idHlavniKategorie", "7", "idPodKategorie", "8",
                "idPodPodKatgorie", "23", "id3PodKatgorie", "23");
            Assert.Contains("Typ aukce: <strong>Kup teď</strong>", krok2);
            Assert.Contains("Kategorie: Knihy >> Beletrie >>", krok2);
            Assert.Contains("name=\"checkbox+4\" value=\"4\"", krok2);
        }

        [Fact]
        public void ZalozenaAukceSFotkouMaMiniaturuVKategoriiADoruceniJenZaskrtnute()
        {
            var n = web.Prihlaseny("pr_ondra", "Petr");
            string upload = NovaAukce(n, "Kolo Ondry", "5000");
            Assert.Contains("Fotky k aukci: Kolo Ondry", upload);
            Assert.Contains("Aukce zatím nemá žádnou fotku.", upload);
            string id = IdAukce(upload);

            // The empty upload must be refused. The real upload returns a page whose img tag names
            // the thumbnail, and that file must exist in the copied web root and show in
            // subcategory 5's list.
            Assert.Contains("Vyberte soubor s fotkou.", Nahraj(n, new byte[0]));
            string miniatura = Regex.Match(Nahraj(n, Jpeg), "<img src=\"/Content/fotky/(\\w+_min\\.jpg)\"").Groups[1].Value;
            Assert.True(File.Exists(web.Web + "/Content/fotky/" + miniatura));
            Assert.Contains("/Content/fotky/" + miniatura, n.Get("/Aukce/DejAukcePodkategorii/5"));
            Nahraj(n, Jpeg);
            // After two uploads, ordered by id, the first photo has ikonka A and the second N, so
            // only the first one serves as the icon.
            Assert.Equal("A\nN", web.Sql("SELECT ikonka FROM fotky_aukce WHERE id_aukce = @p0 ORDER BY id_fotky_aukce", id));

            string aukce = n.Get("/Aukce/ZobrazAukci/" + id);
            Assert.Contains("Česká pošta – 150 Kč", aukce);
            Assert.DoesNotContain("Dobírka", aukce);
        }

        [Fact]
        public void ChybneVyplnenaAukceUkazeFormularSHlasenimAVyplnenymiHodnotami()
        {
            var n = web.Prihlaseny("pr_marek", "Petr");
            // Type 3 needs a buy-now price, so step 2 comes back with the message and keeps the
            // typed title.
            string bezKupTed = NovaAukce(n, "Kolo Marka", "");
            Assert.Contains("Není vyplněna cena kup teď!", bezKupTed);
            Assert.Contains("value=\"Kolo Marka\"", bezKupTed);
            Assert.Contains("Titulek nesmí zůstat prázdný!", NovaAukce(n, "", "500"));
            // Zero rows proves that neither invalid submit saved an auction.
            Assert.Equal("0", web.Sql("SELECT count(*) FROM aukce WHERE titulek_aukce = '' OR titulek_aukce IS NULL OR titulek_aukce = 'Kolo Marka'"));
        }

        [Fact]
        public void EditaceZmeniAukciACenySkryjePoPrvnimPrihozu()
        {
            var n = web.Prihlaseny("pr_lucie", "Petr");
            string id = IdAukce(NovaAukce(n, "Stará lyže", "3000"));
            Assert.Contains("value=\"Stará lyže\"", n.Get("/Aukce/EditaceAukce/" + id));
            // A non-numeric piece count fails model binding, and the binder's own message is
            // shown.
            Assert.Contains("The value 'dva' is not valid for pocet_kusu.", n.Post("/Aukce/EditaceAukce/" + id, "titulek_aukce", "Nová lyže", "popis_aukce", "p", "pocet_kusu", "dva", "id_doba_dodani", "3"));
            // The new end date is nine days from today, written as d.M.yyyy with a time, so it
            // stays valid whenever the test runs.
            string aukce = n.Post("/Aukce/EditaceAukce/" + id, "titulek_aukce", "Nová lyže", "popis_aukce", "Lyže po servisu", "pocet_kusu", "2",
                "id_doba_dodani", "3", "pocatecni_cena", "1", "cena_kup_ted", "2500", "datum_konec", DateTime.Today.AddDays(9).ToString("d.M.yyyy") + " 20:00:00");
            Assert.Contains("Nová lyže", aukce);
            Assert.Contains("Lyže po servisu", aukce);
            Assert.Contains("2500", aukce);
            Assert.Contains("Do 7 dnů", aukce);

            // A bid by user 1 is inserted straight into the database. After any bid the edit page
            // must lock prices and end date and drop the buy-now field.
            web.Sql("INSERT INTO prihozy_aukce (id_aukce, id_uzivatele, datum_prihozu, cena_po_prihozu, aut_prihazovani) VALUES (@p0, 1, '2024-02-05 12:00:00', 10, 0)", id);
            string editace = n.Get("/Aukce/EditaceAukce/" + id);
            Assert.Contains("ceny a konec aukce nelze měnit", editace);
            Assert.DoesNotContain("name=\"cena_kup_ted\"", editace);
        }

        [Fact]
        public void MujProdejUkazeBeziciAukceAAukceKeZverejneni()
        {
            var n = web.Prihlaseny("pr_hana", "Petr");
            NovaAukce(n, "Kolo hned", "900");
            // The second auction has no start-now choice, so it must appear among auctions waiting
            // to be published.
            NovaAukce(n, "Kolo později", "900", zacitHned: false);
            Assert.Contains("value=\"Prodavam\"", n.Get("/Aukce/MujProdej"));
            // The Prodavam filter lists both auctions, KeZverejneni only the one not yet started,
            // and Prodano none.
            string prodavam = n.Post("/Aukce/MujProdej", "MujProdejRadio", "Prodavam");
            Assert.Contains(">Kolo hned</a>", prodavam);
            Assert.Contains(">Kolo později</a>", prodavam);
            string keZverejneni = n.Post("/Aukce/MujProdej", "MujProdejRadio", "KeZverejneni");
            Assert.Contains(">Kolo později</a>", keZverejneni);
            Assert.DoesNotContain(">Kolo hned</a>", keZverejneni);
            Assert.Contains("Žádné aukce.", n.Post("/Aukce/MujProdej", "MujProdejRadio", "Prodano"));
        }
    }
}
