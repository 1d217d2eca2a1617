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
        /// (stránky prodeje a přihazování tu nejsou potřeba). Vrací "idProdejce|idVyherce|idAukce|idPrihozu".
        /// </summary>
        string[] SkoncenaAukce(string prodejce, string vyherce)
        {
            string uzivatel = "INSERT INTO uzivatel (nick, jmeno, prijmeni, datum_narozeni, mail, datum_registrace, id_role, heslo) VALUES ({0}, 'Jan', 'Novák', '1990-05-01 00:00:00', {0} || '@example.cz', '2024-01-01 00:00:00', 5, 'WLOjFfgfdCrVUNNrkU0iYylVzag=');"
                + "INSERT INTO adresa (ulice, cislo_domu, mesto, psc) VALUES ('Hlavní', 1, 'Brno', 60200);"
                + "INSERT INTO uziv_adresa VALUES ((SELECT id_uzivatele FROM uzivatel WHERE nick = {0}), last_insert_rowid());";
            return web.Sql(string.Format(uzivatel, "@p0") + string.Format(uzivatel, "@p1")
                + "INSERT INTO aukce (titulek_aukce, popis_aukce, pocatecni_cena, pocet_kusu, datum_zacatek, datum_konec, id_uzivatele, id_doba_dodani, id_kategorie_aukce)"
                + " VALUES ('Kolo', 'Horské kolo', 100, 1, '2024-02-01 10:00:00', '2024-02-08 10:00:00', (SELECT id_uzivatele FROM uzivatel WHERE nick = @p0), 1, 5);"
                + "INSERT INTO prihozy_aukce (id_aukce, id_uzivatele, datum_prihozu, cena_po_prihozu, aut_prihazovani)"
                + " VALUES (last_insert_rowid(), (SELECT id_uzivatele FROM uzivatel WHERE nick = @p1), '2024-02-05 12:00:00', 150, 0);"
                + "SELECT a.id_uzivatele, p.id_uzivatele, a.id_aukce, p.id_prihozu FROM prihozy_aukce p JOIN aukce a ON a.id_aukce = p.id_aukce WHERE p.id_prihozu = last_insert_rowid();", prodejce, vyherce).Split('|');
        }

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
            string odkaz = "/Komentare/PridatKomentarJakoVystavovatel/" + id[2];
            Assert.Contains(odkaz, prodejce.Get("/Komentare/UdelitKomentare"));

            // prázdný text pravidlo odmítne
            Assert.Contains("Kolonka tělo komentáře je povinný!", prodejce.Post(odkaz, "id_typ_komentare", "1", "text_komentare", ""));

            string seznam = prodejce.Post(odkaz, "id_typ_komentare", "1", "text_komentare", "Rychlá platba");
            Assert.DoesNotContain(odkaz, seznam);
            Assert.Contains("Výherce jste komentoval(a)", seznam);

            // výherce sám nekomentoval, přesto komentář od vystavovatele obdržel
            string prehled = Prihlaseny("komVyherce1").Post("/Komentare/Index", "KomentarVyber", "ObdrzeneOdVystavovatele");
            Assert.Contains("Obdržené komentáře: <strong>1</strong>", prehled);
            Assert.Contains("Rychlá platba", prehled);
        }

        [Fact]
        public void VyhercuvKomentarVPrehleduIKarteVystavovatele()
        {
            var id = SkoncenaAukce("komProdejce2", "komVyherce2");
            var vyherce = Prihlaseny("komVyherce2");
            vyherce.Post("/Komentare/PridatKomentarJakoVyherce/" + id[3], "id_typ_komentare", "3", "text_komentare", "Kolo nedorazilo");
            Assert.DoesNotContain("/Komentare/PridatKomentarJakoVyherce/" + id[3], vyherce.Get("/Komentare/UdelitKomentare"));

            string prehled = vyherce.Post("/Komentare/Index", "KomentarVyber", "UdeleneJakoVyherce");
            Assert.Contains("Udělené komentáře: <strong>1</strong>", prehled);
            Assert.Contains("Negativní", prehled);
            Assert.Contains("Kolo nedorazilo", prehled);

            // karta vystavovatele: obdržený komentář, ale nikdy heslo
            string karta = web.Navstevnik().Post("/Ucet/UzivatelskaKarta/" + id[0], "KomentarVyber", "ObdrzeneOdVyhercu");
            Assert.Contains("Uživatelská karta: komProdejce2", karta);
            Assert.Contains("Obdržené komentáře: <strong>1</strong>", karta);
            Assert.Contains("Kolo nedorazilo", karta);
            Assert.DoesNotContain("WLOjFfgfdCrVUNNrkU0iYylVzag=", karta);
        }
    }
}
