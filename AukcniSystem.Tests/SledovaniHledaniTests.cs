/*
 * Tests watching of auctions and searching for auctions and users on the shared running web.
 * Auctions are inserted straight into the database by Aukce, so no selling pages are involved, and
 * every test registers its own user. Watching tests change or drop a reminder and read the
 * resulting list. Search tests post the search form with each mode and check hits, misses and bad
 * input.
 */
using Xunit;

namespace AukcniSystem.Tests
{
    [Collection("Web")]
    public class SledovaniHledaniTests
    {
        readonly WebFixture web;
        public SledovaniHledaniTests(WebFixture web) { this.web = web; }

        /// <summary>Aukce prodejce končící 1. 7. 2030 ve 12:00 (stránky prodeje tu nejsou potřeba); vrací její id.</summary>
        string Aukce(string prodejce, string titulek)
        {
            // The seller is found by nick in a subselect. The command holds two statements, and
            // Sql gathers the rows of every result set, so its only row is the new id from
            // last_insert_rowid.
            return web.Sql("INSERT INTO aukce (titulek_aukce, popis_aukce, pocatecni_cena, pocet_kusu, datum_zacatek, datum_konec, id_uzivatele, id_doba_dodani, id_kategorie_aukce)"
                + " VALUES (@p0, 'Popis', 100, 1, '2025-01-01 10:00:00', '2030-07-01 12:00:00', (SELECT id_uzivatele FROM uzivatel WHERE nick = @p1), 1, 5);"
                + "SELECT last_insert_rowid();", titulek, prodejce);
        }

        [Fact]
        public void ZmenaPripomenutiAZruseniSledovani()
        {
            var n = web.Prihlaseny("shSled2", "Jan", "Novák", "Brno");
            string id1 = Aukce("shSled2", "Kolo na změnu"), id2 = Aukce("shSled2", "Kolo na zrušení");
            // Hours and minutes give how long before the auction's end the reminder falls.
            n.Post("/AukceSledovani/UlozDoSledovanychAukci/" + id1, "hodiny", "2", "minuty", "30");
            n.Post("/AukceSledovani/UlozDoSledovanychAukci/" + id2, "hodiny", "1", "minuty", "0");

            // The reminder becomes 0 h 15 min, so the list shows the end time minus 15 minutes: an
            // end at 12:00 gives 11:45:00.
            n.Post("/AukceSledovani/UpravaSledovaniAukce/" + id1, "hodiny", "0", "minuty", "15");
            // Deleting returns the updated watched list, which must no longer hold the second
            // auction.
            string seznam = n.Post("/AukceSledovani/SmazatSledovani/" + id2);
            Assert.Contains("01.07.2030 11:45:00", seznam);
            Assert.DoesNotContain("Kolo na zrušení", seznam);
        }

        [Fact]
        public void DruheSledovaniStejneAukceAZmenaNesledovaneHlasiChybu()
        {
            var n = web.Prihlaseny("shSled3", "Jan", "Novák", "Brno");
            string id = Aukce("shSled3", "Kolo dvakrát");
            n.Post("/AukceSledovani/UlozDoSledovanychAukci/" + id, "hodiny", "2", "minuty", "30");
            // A second watch of the same auction is refused with a message rather than stored
            // twice.
            Assert.Contains("Aukci se nepodařilo uložit do sledovaných", n.Post("/AukceSledovani/UlozDoSledovanychAukci/" + id, "hodiny", "1", "minuty", "0"));
            // An id 1000 past the new auction is not watched by this user, so changing its
            // reminder must report failure.
            Assert.Contains("Připomenutí se nepodařilo změnit", n.Post("/AukceSledovani/UpravaSledovaniAukce/" + (int.Parse(id) + 1000), "hodiny", "1", "minuty", "0"));
        }

        [Fact]
        public void HledaniAukciDleCislaTitulkuAProdejce()
        {
            var n = web.Prihlaseny("shProdejce", "Jan", "Novák", "Brno");
            string id = Aukce("shProdejce", "Lyže Zeppelin");
            Aukce("shProdejce", "Helma Zeppelin");

            Assert.Contains("Lyže Zeppelin", n.Post("/Hledani/HledaniAukce", "Hledani", "dleCisla", "editorDleCisla", id));
            // The lowercase fragment must still find the matching title, so title search ignores
            // case and matches a part of the title. The other auction sharing the second word must
            // not match.
            string titulek = n.Post("/Hledani/HledaniAukce", "Hledani", "dleTitulku", "editorDleTitulku", "lyže zepp");
            Assert.Contains("Lyže Zeppelin", titulek);
            Assert.DoesNotContain("Helma Zeppelin", titulek);
            string prodejce = n.Post("/Hledani/HledaniAukce", "Hledani", "dleUzivatele", "combobox", "shProdejce");
            Assert.Contains("Helma Zeppelin", prodejce);
            Assert.Contains("Lyže Zeppelin", prodejce);

            Assert.Contains("Aukce nebyly nalezeny!", n.Post("/Hledani/HledaniAukce", "Hledani", "dleTitulku", "editorDleTitulku", "Neexistující"));
            // A number search with non-digits gives a format message, not an error page.
            Assert.Contains("Špatná hodnota!", n.Post("/Hledani/HledaniAukce", "Hledani", "dleCisla", "editorDleCisla", "12a"));
        }

        [Fact]
        public void HledaniUzivateluDleNickuJmenaAMesta()
        {
            // The names and city use Czech diacritics, which the name and city searches must
            // match.
            var n = web.Prihlaseny("shHledany", "Radomír", "Zvoníček", "Vimperk");

            // A nick search result links to the user's card.
            Assert.Contains("/Ucet/UzivatelskaKarta/", n.Post("/Hledani/HledaniUzivatele", "Hledani", "dleNicku", "combobox", "shHledany"));
            Assert.Contains("shHledany", n.Post("/Hledani/HledaniUzivatele", "Hledani", "dleJmena", "editorDleJmena", "Radomír", "editorDlePrijmeni", "Zvoníček"));
            Assert.Contains("shHledany", n.Post("/Hledani/HledaniUzivatele", "Hledani", "dleMesta", "editorDleMesta", "Vimperk"));
            Assert.Contains("Uživatel nebyl nalezen!", n.Post("/Hledani/HledaniUzivatele", "Hledani", "dleMesta", "editorDleMesta", "Atlantida"));
        }
    }
}
