/*
 * Exercises the auction administration pages as the admin visitor: auction types, delivery kinds
 * and delivery times, plus listing, editing, moving, blocking and deleting users' auctions.
 * Auctions come from the Aukce helper with fixed dates. Which listing an auction falls into
 * therefore depends on the current date lying between those dates. Names start with "Aa" so they
 * stay unique in the database shared by the "Web" collection.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace AukcniSystem.Tests
{
    /// <summary>Správa aukcí: typy, druhy doručení, doby dodání a aukce uživatelů (přihlášený administrátor).</summary>
    [Collection("Web")]
    public class AukceAdminTests
    {
        readonly WebFixture web;
        public AukceAdminTests(WebFixture web) { this.web = web; }

        /// <summary>Aukce administrátora v kategorii Počítače; vrací její id.</summary>
        string Aukce(string titulek, string zacatek, string konec)
        {
            // Owner 1, delivery time 1 and category 3 are fixed. The trailing last_insert_rowid()
            // makes web.Sql return the new auction id.
            return web.Sql("INSERT INTO aukce (titulek_aukce, popis_aukce, pocatecni_cena, pocet_kusu, datum_zacatek, datum_konec, id_uzivatele, id_doba_dodani, id_kategorie_aukce)"
                + " VALUES (@p0, 'popis', 100, 1, @p1, @p2, 1, 1, 3); SELECT last_insert_rowid();", titulek, zacatek, konec);
        }

        [Fact]
        public void TypAukceVytvoreniUpravaSmazaniAOdmitnutiPouzivaneho()
        {
            var admin = web.Admin();
            // Creation with an empty name is refused with the same message that editing shows.
            Assert.Contains("Kolonka název typu je povinná!", admin.Post("/AukceAdmin/NovyTypAukce", "typ_aukce_nazev", "", "typ_aukce_popis", "x"));
            Assert.Contains("AaTyp", admin.Post("/AukceAdmin/NovyTypAukce", "typ_aukce_nazev", "AaTyp", "typ_aukce_popis", "popis"));
            string id = web.Sql("SELECT id_typ_aukce FROM typ_aukce WHERE typ_aukce_nazev = 'AaTyp';");

            // prázdný název při úpravě ukáže hlášku pravidla
            Assert.Contains("Kolonka název typu je povinná!", admin.Post("/AukceAdmin/EditaceTypAukce/" + id, "typ_aukce_nazev", "", "typ_aukce_popis", "x"));
            Assert.Contains("AaTyp2", admin.Post("/AukceAdmin/EditaceTypAukce/" + id, "typ_aukce_nazev", "AaTyp2", "typ_aukce_popis", "popis"));

            // aukce_typy pairs an auction id with a type id. Linking one auction makes the type
            // undeletable and gives the count 1 in the message.
            web.Sql("INSERT INTO aukce_typy VALUES (@p0, @p1);", Aukce("AaTypovana", "2025-01-01 10:00:00", "2025-02-01 10:00:00"), id);
            Assert.Contains("Typ nelze smazat neboť je přiřazen k 1 aukcím!", admin.Post("/AukceAdmin/SmazaniTypuAukce/" + id));
            web.Sql("DELETE FROM aukce_typy WHERE id_typ_aukce = @p0;", id);
            // After unlinking, the delete succeeds and the renamed type vanishes from the returned
            // list.
            Assert.DoesNotContain("AaTyp2", admin.Post("/AukceAdmin/SmazaniTypuAukce/" + id));
        }

        [Fact]
        public void DruhDoruceniADobaDodaniVytvoreniAUprava()
        {
            var admin = web.Admin();
            admin.Post("/AukceAdmin/VytvorNovyDruhDoruceni", "druh_doruceni_nazev", "AaPosta", "druh_doruceni_popis", "balík");
            string id = web.Sql("SELECT id_druh_doruceni FROM druh_doruceni WHERE druh_doruceni_nazev = 'AaPosta';");
            Assert.Contains("Kolonka název je povinná!", admin.Post("/AukceAdmin/EditaceDruhuDoruceni/" + id, "druh_doruceni_nazev", "", "druh_doruceni_popis", "balík"));
            Assert.Contains("AaPosta2", admin.Post("/AukceAdmin/EditaceDruhuDoruceni/" + id, "druh_doruceni_nazev", "AaPosta2", "druh_doruceni_popis", "balík"));

            admin.Post("/AukceAdmin/VytvoritNovouDobuDodani", "doba_dodani_nazev", "AaMesic");
            id = web.Sql("SELECT id_doba_dodani FROM doba_dodani WHERE doba_dodani_nazev = 'AaMesic';");
            // The form carries id_doba_dodani as a field as well as in the path.
            Assert.Contains("AaMesic2", admin.Post("/AukceAdmin/EditovatDobudodani/" + id, "id_doba_dodani", id, "doba_dodani_nazev", "AaMesic2"));
        }

        [Fact]
        public void UzivatelskeAukcePodleStavu()
        {
            // Start 2025 with end 2099 counts as running, AaSkoncila ended in February 2025,
            // AaPozdeji has not started, and AaBlok has equal start and end. These expectations
            // hold only while today lies between March 2025 and 2098.
            Aukce("AaBezi", "2025-01-01 10:00:00", "2099-01-01 10:00:00");
            Aukce("AaSkoncila", "2025-01-01 10:00:00", "2025-02-01 10:00:00");
            Aukce("AaPozdeji", "2098-01-01 10:00:00", "2098-02-01 10:00:00");
            Aukce("AaBlok", "2025-03-01 10:00:00", "2025-03-01 10:00:00");
            var admin = web.Admin();
            string bezici = admin.Post("/AukceAdmin/UzivatelskeAukce", "AukceDruh", "Bezici");
            Assert.Contains("AaBezi", bezici);
            Assert.DoesNotContain("AaSkoncila", bezici);
            Assert.DoesNotContain("AaPozdeji", bezici);
            Assert.Contains("AaSkoncila", admin.Post("/AukceAdmin/UzivatelskeAukce", "AukceDruh", "Ukonceny"));
            string keZverejneni = admin.Post("/AukceAdmin/UzivatelskeAukce", "AukceDruh", "KeZverejneni");
            Assert.Contains("AaPozdeji", keZverejneni);
            Assert.DoesNotContain("AaBezi", keZverejneni);
            // Blocked auctions are picked by equal start and end, not by being over, so AaSkoncila
            // is absent even though it has also ended.
            string blokovane = admin.Post("/AukceAdmin/UzivatelskeAukce", "AukceDruh", "Blokovane");
            Assert.Contains("AaBlok", blokovane);
            Assert.DoesNotContain("AaSkoncila", blokovane);
        }

        [Fact]
        public void UpravaBlokaceAPresunAukce()
        {
            string id = Aukce("AaUprav", "2025-01-01 10:00:00", "2099-01-01 10:00:00");
            var admin = web.Admin();
            // The end date is posted as dd.MM.yyyy HH:mm:ss, and cena_kup_ted is left empty.
            admin.Post("/AukceAdmin/EditovatAukceAdmin/" + id, "titulek_aukce", "AaUpravena", "popis_aukce", "nový popis", "pocatecni_cena", "250",
                "cena_kup_ted", "", "pocet_kusu", "2", "datum_konec", "01.01.2099 12:00:00", "id_doba_dodani", "3");
            // "2099-01-01 12:00:00" shows the posted date stored in the database format; the five
            // columns are joined by "|".
            Assert.Equal("AaUpravena|250|2|3|2099-01-01 12:00:00", web.Sql("SELECT titulek_aukce, pocatecni_cena, pocet_kusu, id_doba_dodani, datum_konec FROM aukce WHERE id_aukce = @p0;", id));

            // přesun do Knihy > Odborná literatura: podkategorie se načítají z KategorieSelectedPodkategorie
            Assert.Contains("\"Value\":\"9\"", admin.Get("/AukceAdmin/KategorieSelectedPodkategorie?idKat=7"));
            // 23 is sent for both deeper levels. Afterwards the auction must be listed in
            // subcategory 9.
            admin.Post("/AukceAdmin/PresunyAukce/" + id, "idHlavniKategorie", "7", "idPodKategorie", "9", "idPodPodKatgorie", "23", "id3PodKatgorie", "23");
            Assert.Contains("AaUpravena", admin.Get("/Aukce/DejAukcePodkategorii/9"));

            // The block form carries the current time in a hidden datum_zacatek field, and the
            // regex reads back that value.
            string ted = Regex.Match(admin.Get("/AukceAdmin/BlokaceAukce/" + id), "name=\"datum_zacatek\" type=\"hidden\" value=\"([^\"]*)\"").Groups[1].Value;
            // Posting that time as both start and end is what blocks the auction, the same shape
            // as AaBlok above.
            admin.Post("/AukceAdmin/BlokaceAukce/" + id, "datum_zacatek", ted, "datum_konec", ted);
            Assert.Contains("AaUpravena", admin.Post("/AukceAdmin/UzivatelskeAukce", "AukceDruh", "Blokovane"));
            // Once blocked, the auction no longer appears in the public subcategory listing.
            Assert.DoesNotContain("AaUpravena", admin.Get("/Aukce/DejAukcePodkategorii/9"));
        }

        [Fact]
        public void SmazaniAukceSmazeIJejiZaznamy()
        {
            string id = Aukce("AaSmazat", "2025-01-01 10:00:00", "2025-02-01 10:00:00");
            // Seeds one row in each dependent table. The winner comment takes last_insert_rowid()
            // right after the bid insert, so it refers to that bid and must stay directly after
            // it.
            web.Sql("INSERT INTO aukce_typy VALUES (@p0, 1); INSERT INTO aukce_druh_doruceni VALUES (@p0, 2, 80), (@p0, 3, 120);"
                + "INSERT INTO sledovani_aukci VALUES (1, @p0, NULL);"
                + "INSERT INTO fotky_aukce (cesta_miniatura, cesta_full, datum_uploadu, id_aukce, ikonka) VALUES ('~/m.jpg', '~/f.jpg', '2025-01-01 10:00:00', @p0, 'A');"
                + "INSERT INTO prihozy_aukce (id_aukce, id_uzivatele, datum_prihozu, cena_po_prihozu, je_cena_kup_ted, aut_prihazovani) VALUES (@p0, 1, '2025-01-10 10:00:00', 150, 'ne', 0);"
                + "INSERT INTO vyherce_komentare VALUES (1, 'AaKomentar', '2025-02-02 10:00:00', last_insert_rowid());"
                + "INSERT INTO vystavovatel_komentare VALUES (@p0, 1, 'ok', '2025-02-03 10:00:00');", id);
            var admin = web.Admin();
            // GET only shows a confirmation page with the title; the POST below does the deleting.
            Assert.Contains("AaSmazat", admin.Get("/AukceAdmin/SmazaniAukce/" + id));
            admin.Post("/AukceAdmin/SmazaniAukce/" + id);
            foreach (var tabulka in new[] { "aukce", "aukce_typy", "aukce_druh_doruceni", "sledovani_aukci", "fotky_aukce", "prihozy_aukce", "vystavovatel_komentare" })
                Assert.Equal(tabulka + "|0", web.Sql("SELECT @p0, count(*) FROM " + tabulka + " WHERE id_aukce = @p1;", tabulka, id));
            // The winner comment is keyed by bid, not auction, so it is found by its text.
            Assert.Equal("0", web.Sql("SELECT count(*) FROM vyherce_komentare WHERE text_komentare = 'AaKomentar';"));
        }
    }
}
