/*
 * Tests auction comments against the shared running web. Each test creates a finished auction with
 * its seller and winner through the data helpers and logs one side in. It then posts a comment and
 * checks that the comment link leaves the list of pending comments. Finally it checks that the
 * comment appears in the recipient's overview or on the seller's public card.
 */
using Xunit;

namespace AukcniSystem.Tests
{
    [Collection("Web")]
    public class KomentareTests
    {
        readonly WebFixture web;
        public KomentareTests(WebFixture web) { this.web = web; }


        /// <summary>
        /// Prodejce a výherce (heslo admin123) a skončená aukce prodejce s vítězným příhozem výherce
        /// (stránky prodeje a přihazování tu nejsou potřeba). Vrací "idProdejce|idAukce|idPrihozu".
        /// </summary>
        string[] SkoncenaAukce(string prodejce, string vyherce)
        {
            // The seller id comes first and is later used in the public card URL. The other two
            // elements are the values returned for the auction: index 1 is used in seller comment
            // URLs and index 2 in winner comment URLs.
            string idProdejce = AukceData.Uzivatel(web, prodejce);
            var aukce = AukceData.SkoncenaAukce(web, idProdejce, AukceData.Uzivatel(web, vyherce));
            return new[] { idProdejce, aukce[0], aukce[1] };
        }

        /// <summary>
        /// Uses the fixed password of users created by the data helpers, not the one used for web
        /// registration. The login result is not checked, so a failed login shows up only in later
        /// assertions.
        /// </summary>
        Navstevnik Prihlaseny(string nick)
        {
            var n = web.Navstevnik();
            n.Post("/Login/Prihlaseni", "UserName", nick, "Heslo", "admin123");
            return n;
        }

        [Fact]
        public void VystavovatelKomentujeVyherceAOdkazZmizi()
        {
            var id = SkoncenaAukce("komProdejce1", "komVyherce1");
            var prodejce = Prihlaseny("komProdejce1");
            string odkaz = "/Komentare/PridatKomentarJakoVystavovatel/" + id[1];
            Assert.Contains(odkaz, prodejce.Get("/Komentare/UdelitKomentare"));

            // prázdný text pravidlo odmítne
            Assert.Contains("Kolonka tělo komentáře je povinný!", prodejce.Post(odkaz, "id_typ_komentare", "1", "text_komentare", ""));

            // A successful post returns the pending list again. The link must be gone and a note
            // about the comment must be shown instead.
            string seznam = prodejce.Post(odkaz, "id_typ_komentare", "1", "text_komentare", "Rychlá platba");
            Assert.DoesNotContain(odkaz, seznam);
            Assert.Contains("Výherce jste komentoval(a)", seznam);

            // výherce sám nekomentoval, přesto komentář od vystavovatele obdržel
            string prehled = Prihlaseny("komVyherce1").Post("/Komentare/Index", "KomentarVyber", "ObdrzeneOdVystavovatele");
            // The winner never commented, yet the count of comments received from the seller must
            // be exactly one.
            Assert.Contains("Obdržené komentáře: <strong>1</strong>", prehled);
            Assert.Contains("Rychlá platba", prehled);
        }

        [Fact]
        public void VyhercuvKomentarVPrehleduIKarteVystavovatele()
        {
            var id = SkoncenaAukce("komProdejce2", "komVyherce2");
            var vyherce = Prihlaseny("komVyherce2");
            // Comment type 3 is expected to show as negative in the overview, and this comment's
            // link must then leave the winner's pending list.
            vyherce.Post("/Komentare/PridatKomentarJakoVyherce/" + id[2], "id_typ_komentare", "3", "text_komentare", "Kolo nedorazilo");
            Assert.DoesNotContain("/Komentare/PridatKomentarJakoVyherce/" + id[2], vyherce.Get("/Komentare/UdelitKomentare"));

            string prehled = vyherce.Post("/Komentare/Index", "KomentarVyber", "UdeleneJakoVyherce");
            Assert.Contains("Udělené komentáře: <strong>1</strong>", prehled);
            Assert.Contains("Negativní", prehled);
            Assert.Contains("Kolo nedorazilo", prehled);

            // karta vystavovatele: obdržený komentář, ale nikdy heslo
            string karta = web.Navstevnik().Post("/Ucet/UzivatelskaKarta/" + id[0], "KomentarVyber", "ObdrzeneOdVyhercu");
            Assert.Contains("Uživatelská karta: komProdejce2", karta);
            Assert.Contains("Obdržené komentáře: <strong>1</strong>", karta);
            Assert.Contains("Kolo nedorazilo", karta);
            // The literal is matched only as stored text and must never appear on the public card.
            Assert.DoesNotContain("WLOjFfgfdCrVUNNrkU0iYylVzag=", karta);
        }
    }
}
